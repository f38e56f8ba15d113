// Stand-in for Workflow Foundation 3's System.Workflow.Runtime, which can't be had here: only the
// members this project calls. An instance runs on the caller's thread, within Start and EnqueueItem.
namespace System.Workflow.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.ComponentModel;

    public interface IPendingWork
    {
    }

    public class WorkflowRuntime
    {
        private readonly List<object> services = new List<object>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public void AddService(object service)
        {
            this.services.Add(service);
        }

        internal object GetService(Type serviceType)
        {
            return this.services.Find(serviceType.IsInstanceOfType);
        }

        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            Activity root = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
            {
                PropertyInfo property = workflowType.GetProperty(argument.Key);
                if (property == null || !property.CanWrite)
                {
                    throw new ArgumentException("The workflow " + workflowType.Name + " has no public property named " + argument.Key + ".", nameof(namedArgumentValues));
                }
                property.SetValue(root, argument.Value);
            }
            return new WorkflowInstance(this, root);
        }

        internal void OnCompleted(WorkflowInstance instance)
        {
            this.WorkflowCompleted?.Invoke(this, new WorkflowCompletedEventArgs(instance));
        }
    }

    public class WorkflowCompletedEventArgs : EventArgs
    {
        internal WorkflowCompletedEventArgs(WorkflowInstance instance)
        {
            this.WorkflowInstance = instance;
        }

        public WorkflowInstance WorkflowInstance { get; }
    }

    public sealed class WorkflowInstance
    {
        private readonly Activity root;

        private readonly Queue<Activity> scheduled = new Queue<Activity>();

        internal WorkflowInstance(WorkflowRuntime runtime, Activity root)
        {
            this.WorkflowRuntime = runtime;
            this.root = root;
        }

        internal WorkflowRuntime WorkflowRuntime { get; }

        internal Dictionary<IComparable, WorkflowQueue> Queues { get; } = new Dictionary<IComparable, WorkflowQueue>();

        /// <summary>
        /// Start returns only once no activity is left scheduled, unlike WF3's default scheduler,
        /// which runs the instance on a thread-pool thread after Start returns.
        /// </summary>
        public void Start()
        {
            this.Schedule(this.root);
            this.RunScheduled();
        }

        /// <summary>
        /// The last two arguments are ignored; WF3 calls the IPendingWork back when the enqueue is
        /// committed, and this stub's IPendingWork has no members.
        /// </summary>
        public void EnqueueItem(IComparable queueName, object item, IPendingWork pendingWork, object workItem)
        {
            WorkflowQueue queue;
            if (!this.Queues.TryGetValue(queueName, out queue))
            {
                throw new InvalidOperationException("The workflow has no queue named " + queueName + ".");
            }
            queue.Enqueue(item);
            this.RunScheduled();
        }

        public ReadOnlyCollection<WorkflowQueueInfo> GetWorkflowQueueData()
        {
            return this.Queues.Keys.Select(name => new WorkflowQueueInfo(name)).ToList().AsReadOnly();
        }

        internal void Schedule(Activity activity)
        {
            this.scheduled.Enqueue(activity);
        }

        private void RunScheduled()
        {
            while (this.scheduled.Count > 0)
            {
                ActivityExecutionContext context = new ActivityExecutionContext(this, this.scheduled.Dequeue());
                if (context.Activity.RunExecute(context) == ActivityExecutionStatus.Closed)
                {
                    context.CloseActivity();
                }
            }
        }
    }

    /// <summary>
    /// Only the name is kept; WF3's WorkflowQueueInfo also gives the queued Items and
    /// SubscribedActivityNames.
    /// </summary>
    public class WorkflowQueueInfo
    {
        internal WorkflowQueueInfo(IComparable queueName)
        {
            this.QueueName = queueName;
        }

        public IComparable QueueName { get; }
    }

    public class WorkflowQueuingService
    {
        private readonly ActivityExecutionContext context;

        internal WorkflowQueuingService(ActivityExecutionContext context)
        {
            this.context = context;
        }

        public WorkflowQueue CreateWorkflowQueue(IComparable queueName, bool transactional)
        {
            WorkflowQueue queue = new WorkflowQueue(queueName, this.context);
            this.context.WorkflowInstance.Queues.Add(queueName, queue);
            return queue;
        }

        public WorkflowQueue GetWorkflowQueue(IComparable queueName)
        {
            return this.context.WorkflowInstance.Queues[queueName];
        }

        public void DeleteWorkflowQueue(IComparable queueName)
        {
            this.context.WorkflowInstance.Queues.Remove(queueName);
        }
    }

    /// <summary>A queue an activity waits on; its items arrive from the host's EnqueueItem.</summary>
    public class WorkflowQueue
    {
        private readonly Queue<object> items = new Queue<object>();

        private readonly ActivityExecutionContext context;

        internal WorkflowQueue(IComparable queueName, ActivityExecutionContext context)
        {
            this.QueueName = queueName;
            this.context = context;
        }

        public IComparable QueueName { get; }

        public event EventHandler<QueueEventArgs> QueueItemAvailable;

        public object Dequeue()
        {
            return this.items.Dequeue();
        }

        internal void Enqueue(object item)
        {
            this.items.Enqueue(item);
            this.QueueItemAvailable?.Invoke(this.context, new QueueEventArgs(this.QueueName));
        }
    }

    public class QueueEventArgs : EventArgs
    {
        internal QueueEventArgs(IComparable queueName)
        {
            this.QueueName = queueName;
        }

        public IComparable QueueName { get; }
    }
}
