namespace MIBERA.Workflow.Activities
{
    using System;

    public enum ParameterType
    {
        /// <summary>
        /// Bound to the form control whose value the workflow holds under the parameter's Name.
        /// </summary>
        Control
    }

    /// <summary>
    /// A value that ImportPageActivity captures from the submitted form.
    /// </summary>
    [Serializable]
    public class Parameter
    {
        public string Name { get; set; }

        public ParameterType Type { get; set; }

        public object Value { get; set; }
    }
}
