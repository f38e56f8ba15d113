// Stand-in for Workflow Foundation 3's System.Workflow.ComponentModel, which can't be had here: only
// the members this project calls, running the activity tree synchronously on the caller's thread.
namespace System.Workflow.ComponentModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Workflow.Runtime;

    /// <summary>
    /// Only two states exist here; WF3's ActivityExecutionStatus also has Initialized, Canceling,
    /// Closing, Compensating and Faulting.
    /// </summary>
    public enum ActivityExecutionStatus
    {
        Executing,
        Closed
    }

    public sealed class DependencyProperty
    {
        private static readonly Dictionary<(Type, string), DependencyProperty> registered = new Dictionary<(Type, string), DependencyProperty>();

        private DependencyProperty(Type propertyType)
        {
            this.DefaultValue = propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null;
        }

        internal object DefaultValue { get; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            DependencyProperty property = new DependencyProperty(propertyType);
            registered.Add((ownerType, name), property);
            return property;
        }

        public static DependencyProperty FromName(string propertyName, Type ownerType)
        {
            DependencyProperty property;
            return registered.TryGetValue((ownerType, propertyName), out property) ? property : null;
        }
    }

    public class Activity
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public string Name { get; set; }

        public CompositeActivity Parent { get; internal set; }

        public object GetValue(DependencyProperty dependencyProperty)
        {
            object value;
            return this.values.TryGetValue(dependencyProperty, out value) ? value : dependencyProperty.DefaultValue;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            this.values[dependencyProperty] = value;
        }

        protected virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        internal ActivityExecutionStatus RunExecute(ActivityExecutionContext executionContext)
        {
            return this.Execute(executionContext);
        }
    }

    public class CompositeActivity : Activity
    {
        public CompositeActivity()
        {
            this.Activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities { get; }

        /// <summary>
        /// Nothing reads this flag in the stub, so children can be added whatever its value, unlike
        /// WF3, which refuses changes to Activities while it is false.
        /// </summary>
        protected bool CanModifyActivities { get; set; }

        /// <summary>Called with the composite's own context once a child it executed has closed.</summary>
        internal virtual void OnChildClosed(ActivityExecutionContext executionContext, Activity child)
        {
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        public ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            item.Parent = this.owner;
            base.InsertItem(index, item);
        }
    }

    public abstract class ActivityCondition
    {
        public abstract bool Evaluate(Activity activity, IServiceProvider provider);
    }

    public sealed class ActivityExecutionContext : IServiceProvider
    {
        internal ActivityExecutionContext(WorkflowInstance instance, Activity activity)
        {
            this.WorkflowInstance = instance;
            this.Activity = activity;
        }

        public Activity Activity { get; }

        internal WorkflowInstance WorkflowInstance { get; }

        public T GetService<T>()
        {
            return (T)this.GetService(typeof(T));
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(WorkflowQueuingService))
            {
                return new WorkflowQueuingService(this);
            }
            return this.WorkflowInstance.WorkflowRuntime.GetService(serviceType);
        }

        public void ExecuteActivity(Activity activity)
        {
            this.WorkflowInstance.Schedule(activity);
        }

        public void CloseActivity()
        {
            if (this.Activity.Parent == null)
            {
                this.WorkflowInstance.WorkflowRuntime.OnCompleted(this.WorkflowInstance);
            }
            else
            {
                this.Activity.Parent.OnChildClosed(new ActivityExecutionContext(this.WorkflowInstance, this.Activity.Parent), this.Activity);
            }
        }
    }
}

namespace System.Workflow.ComponentModel.Compiler
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkflowMarkupSourceAttribute : Attribute
    {
        /// <summary>
        /// Both arguments are dropped; WF3's attribute keeps them as FileName and MD5Digest.
        /// </summary>
        public WorkflowMarkupSourceAttribute(string fileName, string md5Digest)
        {
        }
    }
}

// Named by the workflow's usings; nothing of them is called.
namespace System.Workflow.ComponentModel.Serialization
{
}

namespace System.Workflow.ComponentModel.Design
{
}
