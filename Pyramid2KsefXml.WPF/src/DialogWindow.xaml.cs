/*
 * Builds and runs a modal input dialog whose rows are generated at run time from a list of field
 * descriptors. Each descriptor gets a label and an editor chosen by its type: password box, enum
 * combo, check box, date or date-time picker, file-path box with a browse button, editable list
 * combo, or plain text box. Editors are bound two-way to the descriptors through `Params[i]`, with
 * the window as its own DataContext. When OK or Enter is pressed, password values are copied into
 * the descriptors before the window closes, so callers read results afterwards through the
 * GetFieldValue family or the static ShowDialog helpers.
 */
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Talberix.KSeF.Extensions;

namespace Pyramid2KsefXml.WPF
{
  public partial class DialogWindow : MetroWindow
  {
    public DialogWindow(
      string prompt, List<Dialog.DialogFieldParam> dialogFieldParams,
      Window ownerWindow = null)
    {
      // Prompt and Params must be assigned before RenderPropertyFields, which reads both.
      // DataContext is set to the window so the generated `Params[i]` binding paths resolve
      // against these properties. InitializeComponent must run before rendering because it creates
      // FieldsGrid.
      Prompt = prompt;
      Params = dialogFieldParams;
      Owner = ownerWindow;
      DataContext = this;
      InitializeComponent();
      RenderPropertyFields();
    }

    /// <summary>
    /// Wraps a single descriptor in a one-element list and delegates to the list constructor.
    /// </summary>
    public DialogWindow(
      string prompt, Dialog.DialogFieldParam dialogFieldParam,
      Window ownerWindow = null)
      : this(prompt, [dialogFieldParam], ownerWindow)
    { }

    /// <summary>
    /// Builds a single descriptor from a name, type and optional character width, then delegates to
    /// the single-descriptor constructor.
    /// </summary>
    public DialogWindow(
      string prompt, string fieldName, Type fieldType = null, int? chars = null,
      Window ownerWindow = null)
      : this(prompt, new Dialog.DialogFieldParam(fieldName, fieldType, chars),
        ownerWindow)
    { }

    /// <summary>
    /// Receives keyboard focus once rendering finishes. A file-browse button claims it
    /// unconditionally, and the last such button wins. Otherwise it goes to the first editor, but
    /// only when that editor belongs to the first descriptor.
    /// </summary>
    private Control _focusedControl;

    string _prompt;
    public string Prompt
    {
      set { _prompt = value; }
      get { return _prompt; }
    }

    List<Dialog.DialogFieldParam> _params;
    public List<Dialog.DialogFieldParam> Params
    {
      set { _params = value; }
      get { return _params; }
    }

    public ViewModels.OptionsViewModel OptionsViewModel { get; set; }

    /// <summary>
    /// Returns the raw value of the named descriptor, or of the first descriptor when no name is
    /// given. An empty or null Params list throws. If a list-combo item is selected, its Key is
    /// returned instead of FieldValue. With duplicate names, the first match wins. An unknown name
    /// throws.
    /// </summary>
    public object GetFieldValue(string fieldName = null)
    {
      if (Params == null || Params.Count == 0)
      {
        throw new Exception("Nie określono parametrów dialogu");
      }

      if (string.IsNullOrEmpty(fieldName))
      {
        var oneParam = Params.First();
        return oneParam.ComboBoxInfoSelected == null ?
          oneParam.FieldValue :
          oneParam.ComboBoxInfoSelected.Key;
      }
      else
      {
        var singleParam = Params.Where(p => p.FieldName == fieldName).FirstOrDefault();
        if (singleParam != null)
        {
          return singleParam.ComboBoxInfoSelected == null ?
            singleParam.FieldValue :
            singleParam.ComboBoxInfoSelected.Key;
        }
        throw new Exception($"Nie znaleziono pola {fieldName} wśród parametrów dialogu");
      }
    }

    /// <summary>
    /// Parses the value's string form. A null value or a failed parse yields null, for example
    /// "12a" gives null.
    /// </summary>
    public int? GetFieldValueInt(string fieldName = null)
    {
      object value = GetFieldValue(fieldName);
      return value != null && int.TryParse(value.ToString(), out int returnValue) ? returnValue : null;
    }
    public float? GetFieldValueFloat(string fieldName = null)
    {
      object value = GetFieldValue(fieldName);
      return value != null && float.TryParse(value.ToString(), out float returnValue) ? returnValue : null;
    }

    /// <summary>
    /// Parsing uses the current culture's date rules through DateTime.TryParse.
    /// </summary>
    public DateTime? GetFieldValueDateTime(string fieldName = null)
    {
      object value = GetFieldValue(fieldName);
      return value != null && DateTime.TryParse(value.ToString(), out DateTime returnValue) ? returnValue : null;
    }

    /// <summary>
    /// The value must be a boxed bool. Any other non-null type makes the cast throw
    /// InvalidCastException, while null yields false.
    /// </summary>
    internal bool GetFieldValueBool(string fieldName = null)
    {
      object value = GetFieldValue(fieldName);
      return value != null && (bool)value;
    }

    /// <summary>
    /// A null value becomes an empty string rather than null.
    /// </summary>
    internal string GetFieldValueStr(string fieldName = null)
    {
      object value = GetFieldValue(fieldName);
      return value == null ? string.Empty : value.ToString();
    }

    /// <summary>
    /// Ustawianie wartości param params
    /// </summary>
    public bool SetFieldValue(string fieldName, object value)
    {
      // Empty parameters throw here, as in GetFieldValue. An unknown name or an exception from the
      // setter returns false instead. ComboBoxInfoSelected is left untouched, so for a list field
      // with a selection, GetFieldValue still returns the selected Key.
      if (Params == null || Params.Count == 0)
      {
        throw new Exception("Nie określono parametrów dialogu");
      }

      try
      {
        var param = Params.Where(p => p.FieldName == fieldName).FirstOrDefault();
        if (param != null)
        {
          param.FieldValue = value;
          return true;
        }
      }
      catch { }
      return false;
    }

    private void RenderPropertyFields()
    {
      // rindex counts grid rows and starts with the prompt row. pindex is the descriptor's
      // position in Params and must stay equal to the list index, because binding paths are built
      // from it.
      int rindex = 0;
      FieldsGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
      TextBlock promptTxtBlock = new TextBlock()
      {
        Text = Prompt,
        Padding = new Thickness(10),
        Foreground = Brushes.Sienna,
        Margin = new Thickness() { Bottom = 20, Left = 5, Right = 5 },
        FontWeight = FontWeights.Bold,
      };
      // The prompt spans both columns: labels in column 0, editors in column 1.
      Grid.SetColumn(promptTxtBlock, 0);
      Grid.SetColumnSpan(promptTxtBlock, 2);
      Grid.SetRow(promptTxtBlock, rindex);
      FieldsGrid.Children.Add(promptTxtBlock);
      rindex++;

      int pindex = 0;
      double maxLabelWidth = 0;
      double maxFieldWidth = 0;
      if (Params.Any())
      {
        foreach (var p in Params)
        {
          FieldsGrid.RowDefinitions.Add(new RowDefinition()
          {
            Height = new GridLength(1, GridUnitType.Auto)
          });

          Label label = new Label()
          {
            Content = string.IsNullOrEmpty(p.Description) ? p.FieldName : p.Description,
            HorizontalAlignment = HorizontalAlignment.Right,
            Height = 26,
            Margin = new Thickness { Right = 10, Left = 20, Top = -5, }
          };
          maxLabelWidth = Math.Max(maxLabelWidth, label.Width + label.Margin.Left + label.Margin.Right);

          Grid.SetColumn(label, 0);
          Grid.SetRow(label, rindex);
          FieldsGrid.Children.Add(label);

          Binding binding;

          // Heading-only rows get no editor. pindex is still advanced so later binding paths keep
          // pointing at the right list element.
          if (p.Type == typeof(Dialog.LabelOnly))
          {
            label.Foreground = Brushes.Sienna;
            label.FontWeight = FontWeights.Bold;
            label.Margin = new Thickness() { Bottom = 0, Left = 0, Right = 0, Top = 5 };
            rindex++;
            pindex++;
          }
          else
          {
            // The binding is created for every editor type, but the list combo uses its own two
            // bindings and the password box is never bound.
            binding = new Binding($"Params[{pindex}].FieldValue") { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            Control control;

            if (p.Type == typeof(SecureString))
            {
              // PasswordBox is not data-bound. Its SecurePassword is copied into FieldValue only
              // when OK is pressed, in BeforeCloseModifications.
              control = new PasswordBox() { Tag = p, Height = 23, Margin = new Thickness(10, 0, 20, 4) };
              if (binding != null)
              {
                p.Control = control;
              }
            }
            else if (p.Type.IsEnum)
            {
              // The items are the enum's values, and SelectedItem is bound to FieldValue. Each
              // selection change passes the selected value's name string and this window to
              // AfterValueEntered.
              control = new ComboBox() { Tag = p, Height = 24, Margin = new Thickness(10, 0, 20, 4) };
              if (control is ComboBox combox)
              {
                combox.ItemsSource = Enum.GetValues(p.Type);
                combox.SetBinding(Selector.SelectedItemProperty, binding);
                combox.SelectionChanged += (sender, args) =>
                {
                  var senderComboBox = sender as ComboBox;
                  if (p.AfterValueEntered != null)
                  {
                    p.AfterValueEntered.Invoke(senderComboBox.SelectedItem.ToString(), this);
                  }
                };
              }
            }
            else if (Nullable.GetUnderlyingType(p.Type) == typeof(bool))
            {
              // Applies only to `bool?`, since GetUnderlyingType returns null for a non-nullable
              // type. A DBNull value becomes null through the `as` cast.
              control = new CheckBox() { Tag = p, Height = 24, Margin = new Thickness() { Right = 20, Left = 10, Top = 10, Bottom = 4 } };
              if (p.FieldValue != null && p.FieldValue != DBNull.Value)
              {
                (control as CheckBox).IsChecked = Convert.ToBoolean(p.FieldValue);
              }
              else
              {
                (control as CheckBox).IsChecked = p.FieldValue as bool?;
              }
              control.SetBinding(ToggleButton.IsCheckedProperty, binding);
            }
            else if (p.Type == typeof(bool))
            {
              // A plain bool field with no value is forced to false, so the descriptor holds a
              // real bool for GetFieldValueBool.
              if (p.FieldValue == null)
              {
                p.FieldValue = false;
              }
              control = new CheckBox() { IsThreeState = false, Tag = p, Height = 24, Margin = new Thickness() { Right = 20, Left = -5, Bottom = 4 } };
              (control as CheckBox).IsChecked = Convert.ToBoolean(p.FieldValue ?? false);
              control.SetBinding(ToggleButton.IsCheckedProperty, binding);
            }
            else if (p.Type == typeof(DateOnly))
            {
              // Only the date part is shown, in the short format.
              control = new DatePicker() { Tag = p, Height = 24, Margin = new Thickness(10, 0, 20, 4) };
              (control as DatePicker).SelectedDateFormat = DatePickerFormat.Short;
              control.SetBinding(DatePicker.SelectedDateProperty, binding);
            }
            else if (p.Type == typeof(DateTime))
            {
              // Shows the date in short form and the time in long form, formatted with the current
              // culture, under a fixed-format watermark.
              control = new DateTimePicker() { Tag = p, Height = 24, Margin = new Thickness(10, 0, 20, 4) };
              (control as DateTimePicker).SelectedDateFormat = DatePickerFormat.Short;
              (control as DateTimePicker).SelectedTimeFormat = TimePickerFormat.Long;
              (control as DateTimePicker).Culture = CultureInfo.CurrentCulture;
              TextBoxHelper.SetUseFloatingWatermark(control as DateTimePicker, false);
              TextBoxHelper.SetWatermark(control as DateTimePicker, "RRRR-MM-DD gg:mm:ss");
              (control as DateTimePicker).MouseDoubleClick += (s, e) => /* hack bug DateTimePicker closes after wrong double click */ { (s as DateTimePicker).IsDropDownOpen = false; };
              control.SetBinding(DateTimePicker.SelectedDateTimeProperty, binding);
            }
            else if (p.Type == typeof(Talberix.KSeF.XSL.Filename))
            {
              /* Pole z przyciskiem otwierania plików */
              ImageButton selectFile_Btn = new ImageButton
              {
                Width = 28,
                Height = 20,
                Padding = new Thickness(0),
                Margin = new Thickness() { Right = 15 },
                BorderThickness = new Thickness(0),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                ImageWidth = 20,
                ImageHeight = 16,
                Tag = p
              };
              // Uses the brush resource as the button icon, or plain orange when the lookup
              // returns the default (null).
              Brush wekt = ResourceHelper.Get<Brush>("OpenFolderIco5_2");
              if (wekt != default)
              {
                selectFile_Btn.ImageFill = wekt;
              }
              else
              {
                selectFile_Btn.ImageFill = Brushes.Orange;
              }
              // The descriptor travels to OpenFile_Click through the button's Tag.
              selectFile_Btn.Click += (sender, args) => OpenFile_Click((sender as Control).Tag, args);
              _focusedControl = selectFile_Btn;
              Grid.SetColumn(selectFile_Btn, 1);
              Grid.SetRow(selectFile_Btn, rindex);
              FieldsGrid.Children.Add(selectFile_Btn);
              // The right margin of 45 leaves room for the browse button sharing this cell: 28
              // wide plus its 15 right margin is 43.
              control = new TextBox()
              {
                Tag = p,
                Height = 24,
                Margin = new Thickness(10, 0, 45, 4),
                HorizontalAlignment = HorizontalAlignment.Left
              };
              control.SetBinding(TextBox.TextProperty, binding);
            }
            else if (p.List != null)
            {
              // Each list item is shown as its Key followed by a smaller, half-transparent
              // DescriptionTxt.
              FrameworkElementFactory panelTemplate = new FrameworkElementFactory(typeof(StackPanel));
              panelTemplate.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
              FrameworkElementFactory valueElement = new FrameworkElementFactory(typeof(TextBlock));
              valueElement.SetValue(TextBlock.TextProperty, new Binding("Key"));
              FrameworkElementFactory descriptionElement = new FrameworkElementFactory(typeof(TextBlock));
              descriptionElement.SetValue(TextBlock.TextProperty, new Binding("DescriptionTxt"));
              descriptionElement.SetValue(TextBlock.OpacityProperty, 0.5);
              descriptionElement.SetValue(TextBlock.FontSizeProperty, 11d);
              descriptionElement.SetValue(TextBlock.MarginProperty, new Thickness { Left = 10 });
              panelTemplate.AppendChild(valueElement);
              panelTemplate.AppendChild(descriptionElement);
              ComboBox comboBox = new ComboBox()
              {
                Tag = p,
                Height = 24,
                Margin = new Thickness() { Right = 20, Left = 10, Bottom = 4 },
                IsEditable = true,
                ItemsSource = p.List,
                ItemTemplate = new DataTemplate { VisualTree = panelTemplate }
              };
              control = comboBox;
              // Two bindings split the result. Picking an item sets ComboBoxInfoSelected, while
              // the editable text, including free typing, goes to FieldValue. GetFieldValue
              // prefers the selected item's Key.
              control.SetBinding(Selector.SelectedItemProperty, new Binding()
              {
                Path = new PropertyPath($"Params[{pindex}].ComboBoxInfoSelected"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
              });
              control.SetBinding(ComboBox.TextProperty, new Binding()
              {
                Path = new PropertyPath($"Params[{pindex}].FieldValue"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
              });


              p.Control = control;

            }
            else
            {
              control = new TextBox() { Tag = p, Height = 24, Margin = new Thickness(10, 0, 20, 4), HorizontalAlignment = HorizontalAlignment.Left };  // <= default TextBox
              control.SetBinding(TextBox.TextProperty, binding);
            }

            if (p.Chars != null)
            {
              // Width is measured as Chars plus 3 'X' characters in the control's font, so Chars =
              // 10 measures 13 X's. Without Chars, NaN gives automatic width.
              control.Width = GetTextWidth((int)p.Chars + 3, control);
            }
            else
            {
              control.Width = double.NaN;
            }
            maxFieldWidth = Math.Max(maxFieldWidth, control.Width + control.Margin.Left + control.Margin.Right);
            // Enter in any editor confirms the dialog, like the OK button.
            control.KeyDown += (sender, args) =>
            {
              if (args.Key == System.Windows.Input.Key.Enter)
              {
                OkClose();
              }
            };

            control.IsEnabled = !p.Disabled;

            if (pindex == 0 && _focusedControl == null)
            {
              _focusedControl = control;
            }

            Grid.SetColumn(control, 1);
            Grid.SetRow(control, rindex);
            FieldsGrid.Children.Add(control);

            // Stored so BeforeCloseModifications can read the PasswordBox later.
            p.Control = control;

            rindex++;
            pindex++;
          }
        }

        FieldsGrid.RowDefinitions.Add(new RowDefinition()
        {
          Height = new GridLength(1, GridUnitType.Auto)
        });

        // OK and Cancel share one row spanning both columns. Both are centred, and the opposite
        // margins of 100 push them apart to sit side by side.
        Button btnOk = new Button()
        {
          Content = "OK",
          IsDefault = true,
          Width = 90,
          Height = 30,
          HorizontalAlignment = HorizontalAlignment.Center,
          Margin = new Thickness() { Top = 30, Right = 100, Bottom = 15 }
        };
        // IsDefault and IsCancel also map Enter and Esc to these buttons.
        btnOk.Click += (sender, args) =>
        {
          OkClose();
        };
        Grid.SetColumn(btnOk, 0);
        Grid.SetColumnSpan(btnOk, 2);
        Grid.SetRow(btnOk, rindex);
        FieldsGrid.Children.Add(btnOk);

        Button btnCancel = new Button()
        {
          Content = " Anuluj ",
          IsCancel = true,
          Width = 90,
          Height = 30,
          HorizontalAlignment = HorizontalAlignment.Center,
          Margin = new Thickness() { Top = 30, Left = 100, Bottom = 15 }
        };
        // Closing without setting DialogResult makes ShowDialog return a non-true result.
        btnCancel.Click += (sender, args) =>
        {
          this.Close();
        };
        Grid.SetColumn(btnCancel, 0);
        Grid.SetColumnSpan(btnCancel, 2);
        Grid.SetRow(btnCancel, rindex);
        FieldsGrid.Children.Add(btnCancel);

        if (_focusedControl != null)
        {
          _focusedControl.Focus();
        }
      }
    }

    private double GetTextWidth(int chars, Control control)
    {
      // Measures a run of 'X' characters as a wide-glyph estimate, using the control's font family
      // and size at 1 pixel per DIP.
      var formattedText = new FormattedText(
      "".PadRight(chars, 'X'),
      CultureInfo.InvariantCulture,
      FlowDirection.LeftToRight,
      new Typeface(control.FontFamily.ToString()),
      control.FontSize,
      Brushes.Black,
      1d);
      return formattedText.WidthIncludingTrailingWhitespace;
    }

    private void OpenFile_Click(object bindingObj, RoutedEventArgs e)
    {
      // bindingObj is the descriptor stored in the browse button's Tag.
      Dialog.DialogFieldParam p = (Dialog.DialogFieldParam)bindingObj;
      FileDialogUtils fileDialogUtils = new FileDialogUtils(p.FileType, OptionsViewModel)
      {
        ValueBefore = p.FieldValue?.ToString()
      };
      // A stored relative path is made absolute before being offered as the dialog's starting
      // value.
      if (!string.IsNullOrEmpty(fileDialogUtils.ValueBefore) && !fileDialogUtils.ValueBefore.IsAbsolutePath())
      {
        fileDialogUtils.ValueBefore = fileDialogUtils.ValueBefore.AbsolutePath();
      }
      var fileName = fileDialogUtils.RunLoadFileDialog();
      // A cancelled file dialog returns an empty name and leaves the field unchanged. Otherwise
      // the path is stored and passed to AfterValueEntered together with this window.
      if (!string.IsNullOrEmpty(fileName))
      {
        p.FieldValue = fileName;
        if (p.AfterValueEntered != null)
        {
          p.AfterValueEntered.Invoke(fileName, this);
        }
      }
    }

    private bool ValidateFields()
    {
      return true;
    }

    private void BeforeCloseModifications(Dialog.DialogFieldParam p)
    {
      if (p.Type == typeof(SecureString))
      {
        // Copies the PasswordBox's SecurePassword into FieldValue. Before OK is pressed, a
        // password field's value is whatever the caller put there.
        p.FieldValue = (p.Control as PasswordBox)?.SecurePassword;
      }
    }

    private void OkClose()
    {
      if (ValidateFields())
      {
        // Descriptors are finalised before DialogResult is set, so the values are in place by the
        // time ShowDialog returns.
        Params.ForEach(p => BeforeCloseModifications(p));
        DialogResult = true;
        Close();
      }
    }

    private void closeWindow_Btn_Click(object sender, RoutedEventArgs e)
    {
      // Null DialogResult makes the modal ShowDialog return something other than true.
      DialogResult = null;
      Close();
    }

    public static bool ShowDialog(
      string prompt,
      List<Dialog.DialogFieldParam> dialogFieldParams,
      Window ownerWindow = null)
    {
      // The owner is assigned after construction, only when one is given.
      var dlg = new DialogWindow(prompt, dialogFieldParams);
      if (ownerWindow != null)
      {
        dlg.Owner = ownerWindow;
      }
      // True only when the dialog closed through OK or Enter.
      return dlg.ShowDialog() == true;
    }

    public static bool ShowDialog(
      string prompt,
      Dialog.DialogFieldParam dialogFieldParam,
      Window ownerWindow = null)
    {
      // Wraps the single descriptor in a list.
      return ShowDialog(prompt, [dialogFieldParam], ownerWindow);
    }

    public static bool ShowDialog(
      string prompt,
      string fieldName,
      Type fieldType = null,
      int? chars = null,
      Window ownerWindow = null)
    {
      // Builds one descriptor from the name, type and character width.
      return ShowDialog(prompt,
        new Dialog.DialogFieldParam(fieldName, fieldType, chars),
        ownerWindow);
    }
  }
}
