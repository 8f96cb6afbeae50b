// Stand-in for the DevComponents DotNetBar library: validation of input controls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red, Blue }
    public enum eValidationType { Manual, ValidatingEventPerControl }

    /// <summary>Passes a control whose text is not empty.</summary>
    public class RequiredFieldValidator
    {
        public string ErrorMessage { get; set; }
        public eHighlightColor HighlightColor { get; set; }

        public virtual bool Validate(Control input) => !string.IsNullOrWhiteSpace(input.Text);
    }

    /// <summary>Marks a failing control in its highlight colour.</summary>
    public class Highlighter : Component
    {
        public Control ContainerControl { get; set; }
        public eHighlightColor FocusHighlightColor { get; set; }

        internal void Mark(Control control, eHighlightColor color)
        {
            // This stub tints the control's background, unlike DotNetBar's Highlighter, which
            // draws a coloured border around the control.
            control.BackColor = color == eHighlightColor.Red ? Color.MistyRose : color == eHighlightColor.Blue ? Color.AliceBlue : SystemColors.Window;
        }
    }

    /// <summary>Asks each control's validator; a failing one's ErrorMessage shows through the ErrorProvider.</summary>
    public class SuperValidator : Component
    {
        readonly Dictionary<Control, RequiredFieldValidator> validators = new Dictionary<Control, RequiredFieldValidator>();

        public Control ContainerControl { get; set; }
        public ErrorProvider ErrorProvider { get; set; }
        public Highlighter Highlighter { get; set; }
        public eValidationType ValidationType { get; set; }

        public void SetValidator1(Control control, RequiredFieldValidator validator)
        {
            validators[control] = validator;
            if (ValidationType == eValidationType.ValidatingEventPerControl)
                control.Validating += (s, e) => Check(control, validator);
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (var pair in validators) valid &= Check(pair.Key, pair.Value);
            return valid;
        }

        bool Check(Control control, RequiredFieldValidator validator)
        {
            bool valid = validator.Validate(control);
            ErrorProvider?.SetError(control, valid ? "" : validator.ErrorMessage);
            Highlighter?.Mark(control, valid ? eHighlightColor.None : validator.HighlightColor);
            return valid;
        }
    }
}
