/*
 * Keeps every trace message in memory as a numbered, time-stamped Entry that can later be read by
 * index or as an array. The list is created on first use, entries are numbered from 1 in the order
 * they are added, and VerboseMode filters nothing here.
 */
using Talberix.KSeF.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Struktura klasy zawierającej informacje o śledzonych procesach wykonania
    /// </summary>
    public class Entry
    {
        private string filenameRelated;

        public Entry(string message, OutputCategory category, bool first)
        {
            Message = message;
            OutputCategory = category;
            FirstInGroup = first;
        }
        /// <summary>
        /// Chains to the short constructor for message, category and group flag, then adds the
        /// optional file name, API response text and related object.
        /// </summary>
        public Entry(string message, OutputCategory category, bool first, string filename = null, string apiResponse = null, object objectRelated = null) : this(message, category, first)
        {
            this.filenameRelated = filename;
            ApiResponse = apiResponse;
            ObjectRelated = objectRelated;
        }
        public string Message { get; set; }
        public OutputCategory OutputCategory { get; set; }
        public bool FirstInGroup { get; set; }
        public string FilenameRelated
        {
            get
            {
                return filenameRelated;
            }
            set
            {
                filenameRelated = value;
            }
        }
        public string ReferenceNumber { get; set; }
        public string ApiResponse { get; set; }
        public object ObjectRelated { get; set; }
        public int EntryNo { get; set; }
        public DateTime EntryDateTime { get; set; }

        public override string ToString()
        {
            return string.Format("{0} [{1}]", Message, OutputCategory);
        }
    }
    /// <summary>
    /// Klasa gromadzenia wyników procesów. Rozwiązanie umożliwiające łatwą integrację z bazami danych
    /// </summary>
    public class TraceListenerList : ITraceListener
    {
        private List<Entry> entries;  // inicjalizację moduł leniwy

        public VerboseMode VerboseMode { get; set; }

        public List<Entry> Entries { get => entries == null ? entries = new List<Entry>() : entries; }

        public Entry[] EntriesArray { get => Entries.ToArray(); }
        public int EntriesCount()
        {
            // The Entries getter creates the list, so an unused listener reports 0.
            return Entries?.Count ?? 0;
        }
        public Entry GetEntry(int index)
        {
            // Indexes are zero-based, unlike EntryNo, so GetEntry(0) returns the entry numbered 1.
            // Each call copies the whole list to an array, and an index outside 0..Count-1 throws
            // IndexOutOfRangeException.
            return EntriesArray[index];
        }

        public void Trace(string message)
        {
            Trace(message, OutputCategory.Info);
        }

        public void Trace(string message, OutputCategory category = OutputCategory.Info, bool firstInGroup = false, string filename = null, string apiResponse = null, object objectRelated = null)
        {
            // EntryNo is Count+1 read before the Add, so the first entry gets 1 and the third gets
            // 3.
            Entry e = new Entry(message, category, firstInGroup, filename, apiResponse, objectRelated)
            {
                EntryNo = Entries.Count + 1,
                EntryDateTime = DateTime.Now
            };
            Entries.Add(e);
        }
    }
}
