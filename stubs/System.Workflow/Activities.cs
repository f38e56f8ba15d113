// Stand-in for Workflow Foundation 3's System.Workflow.Activities, which can't be had here: only the
// members this project calls.
namespace System.Workflow.Activities
{
    using System.Workflow.ComponentModel;

    public class SequenceActivity : CompositeActivity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return this.ExecuteFrom(executionContext, 0);
        }

        internal override void OnChildClosed(ActivityExecutionContext executionContext, Activity child)
        {
            if (this.ExecuteFrom(executionContext, this.Activities.IndexOf(child) + 1) == ActivityExecutionStatus.Closed)
            {
                executionContext.CloseActivity();
            }
        }

        private ActivityExecutionStatus ExecuteFrom(ActivityExecutionContext executionContext, int index)
        {
            if (index == this.Activities.Count)
            {
                return ActivityExecutionStatus.Closed;
            }
            executionContext.ExecuteActivity(this.Activities[index]);
            return ActivityExecutionStatus.Executing;
        }
    }

    public class SequentialWorkflowActivity : SequenceActivity
    {
    }

    public sealed class IfElseBranchActivity : SequenceActivity
    {
        public ActivityCondition Condition { get; set; }
    }

    public sealed class IfElseActivity : CompositeActivity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            foreach (IfElseBranchActivity branch in this.Activities)
            {
                if (branch.Condition == null || branch.Condition.Evaluate(branch, executionContext))
                {
                    executionContext.ExecuteActivity(branch);
                    return ActivityExecutionStatus.Executing;
                }
            }
            return ActivityExecutionStatus.Closed;
        }

        internal override void OnChildClosed(ActivityExecutionContext executionContext, Activity child)
        {
            executionContext.CloseActivity();
        }
    }
}

namespace System.Workflow.Activities.Rules
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Workflow.ComponentModel;
    using System.Xml.Linq;

    /// <summary>
    /// Evaluates a condition of the root workflow type's embedded .rules file, with just the CodeDom
    /// node kinds this project's rules use.
    /// </summary>
    public class RuleConditionReference : ActivityCondition
    {
        public string ConditionName { get; set; }

        public override bool Evaluate(Activity activity, IServiceProvider provider)
        {
            Activity root = activity;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            Type type = root.GetType();
            XDocument rules;
            using (Stream stream = type.Assembly.GetManifestResourceStream(type, type.Name + ".rules"))
            {
                rules = XDocument.Load(stream);
            }
            XElement condition = rules.Descendants().Single(e => e.Name.LocalName == "RuleExpressionCondition" && (string)e.Attribute("Name") == this.ConditionName);
            return (bool)Evaluate(Operand(condition, "Expression"), root);
        }

        private static XElement Operand(XElement expression, string member)
        {
            return expression.Element(expression.Name + "." + member).Elements().Single();
        }

        /// <summary>
        /// Only four CodeDom node kinds are handled, with ValueEquality as the only binary
        /// operator; any other node throws NotSupportedException, whereas WF3's rule engine
        /// evaluates the general CodeDom expression set.
        /// </summary>
        private static object Evaluate(XElement expression, Activity root)
        {
            switch (expression.Name.LocalName)
            {
                case "CodeBinaryOperatorExpression" when (string)expression.Attribute("Operator") == "ValueEquality":
                    return Equals(Evaluate(Operand(expression, "Left"), root), Evaluate(Operand(expression, "Right"), root));
                case "CodePropertyReferenceExpression":
                    object target = Evaluate(Operand(expression, "TargetObject"), root);
                    return target.GetType().GetProperty((string)expression.Attribute("PropertyName")).GetValue(target);
                case "CodeThisReferenceExpression":
                    return root;
                case "CodePrimitiveExpression":
                    return Operand(expression, "Value").Value;
                default:
                    throw new NotSupportedException(expression.ToString());
            }
        }
    }
}
