/*
 * Collects trace messages as Entry items in an observable list that the UI binds to, acting as an
 * ITraceListener. A message is kept only when VerboseMode's numeric value is at least its
 * category's value. Additions are made under a lock on entryListSync, and the same object is
 * registered with WPF collection synchronization on the UI dispatcher. This lets the UI read the
 * list while other threads add entries.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Interfaces;

namespace Pyramid2KsefXml.WPF.ViewModels
{
    public class TraceViewModel : INotifyPropertyChanged, ITraceListener
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        public TraceViewModel()
        {
            entryList = new ObservableCollectionPlus<Entry>();
            // Registration is queued on the application dispatcher rather than run inline, so
            // Application.Current must exist when the constructor runs.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                       {
                           BindingOperations.EnableCollectionSynchronization(entryList, entryListSync);
                       }));
            
        }

        // Synchronization context object
        private readonly object entryListSync = new object();

        private ObservableCollectionPlus<Entry> entryList;

        /// <summary>
        /// Replacing the list raises no notification and does not register the new list for
        /// synchronization.
        /// </summary>
        public ObservableCollectionPlus<Entry> EntryList
        {
            get { return entryList; }
            set
            {
                entryList = value;
            }
        }

        /// <summary>
        /// Copies the list to a snapshot array on each read, without taking the lock.
        /// </summary>
        public Entry[] EntryArray
        {
            get { return EntryList.ToArray(); }
        }

        private Entry? selectedEntry;

        public Entry? SelectedEntry
        {
            get { return selectedEntry; }
            set
            {
                selectedEntry = value;
                OnPropertyChanged(nameof(SelectedEntry));
            }
        }


        public VerboseMode VerboseMode { get; set; }

        public void OnPropertyChangedOld(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string? name = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private void AddEntry(Entry entry)
        {
            // Trace already holds this lock when it calls here. C# locks are re-entrant on the
            // same thread, so the nested lock does not block.
            lock (entryListSync)
            {
                EntryList.Add(entry);
            }
        }

        /// <summary>
        /// Trace work of application
        /// </summary>
        public void Trace(string message)
        {
            // Shorthand for a Details message that does not start a group and has no file, API
            // response or related object.
            this.Trace( message, OutputCategory.Details, false, null, null, null);
        }


        /// <summary>
        /// Trace work of application
        /// </summary>
        public void Trace(string message, OutputCategory category = OutputCategory.Details, bool firstInGroup = false, string? filename = null, string? apiResponse = null, object?objectRelated = null)
        {
            lock (entryListSync)
            {
                // Example: if VerboseMode is 2, a category with value 1 or 2 is recorded and one
                // with value 3 is dropped.
                if ((int)VerboseMode >= (int)category)
                {
                    AddEntry(new Entry(message, category, firstInGroup, filename, apiResponse, objectRelated));
                }
            }
        }
    }



}
