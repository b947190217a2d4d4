// Stand-in for DevExpress DXErrorProvider (not served by any registry here): validation rules
// attached to controls, failures marked through a Windows Forms ErrorProvider.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator { IsNotBlank }

    public abstract class ValidationRule
    {
        public string ErrorText { get; set; }
        public abstract bool Validate(Control control);
    }

    public class ConditionValidationRule : ValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public override bool Validate(Control control) { return control.Text.Trim() != ""; }
    }

    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        private readonly ErrorProvider marks = new ErrorProvider();

        public DXValidationProvider(IContainer container) { container.Add(this); }

        public void SetValidationRule(Control control, ValidationRule rule) { this.rules[control] = rule; }

        // Checks every control that has a rule, marks the failing ones and clears the others.
        public bool Validate()
        {
            bool valid = true;
            foreach (KeyValuePair<Control, ValidationRule> pair in this.rules)
            {
                bool passes = pair.Value.Validate(pair.Key);
                this.marks.SetError(pair.Key, passes ? "" : pair.Value.ErrorText);
                valid = valid && passes;
            }
            return valid;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) this.marks.Dispose();
            base.Dispose(disposing);
        }
    }
}
