namespace MIBERA.Workflow.Activities
{
    using System.Collections.Generic;
    using System.Workflow.ComponentModel;

    /// <summary>
    /// Captures the values of the submitted form, which the host handed to the workflow as its
    /// properties, into DynamicProperties.
    /// </summary>
    public class ImportPageActivity : Activity
    {
        /// <summary>The form's button that submits it.</summary>
        public string ActionButton { get; set; }

        /// <summary>The form's page.</summary>
        public string FilePath { get; set; }

        public List<Parameter> DynamicProperties { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Activity workflow = this;
            while (workflow.Parent != null)
            {
                workflow = workflow.Parent;
            }
            foreach (Parameter parameter in this.DynamicProperties)
            {
                DependencyProperty property = DependencyProperty.FromName(parameter.Name, workflow.GetType());
                if (parameter.Type == ParameterType.Control && property != null)
                {
                    parameter.Value = workflow.GetValue(property);
                }
            }
            return ActivityExecutionStatus.Closed;
        }
    }
}
