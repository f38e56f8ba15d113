/*
 * Execute mails the approver a summary of the parameters of each ImportPageActivity directly under
 * the root workflow, if UserEmail is set. It then opens a queue named by UserName and returns
 * Executing, so the step stays open. When the host enqueues to that queue, OnActionArrived takes
 * the item out, deletes the queue and closes the step, which lets the parent go on. The mail goes
 * through the SmtpClient that the host registered as a runtime service.
 */
namespace MIBERA.Workflow.Activities
{
    using System.Linq;
    using System.Net.Mail;
    using System.Net.Mime;
    using System.Text;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;

    /// <summary>
    /// An approver's step: mails the approver when UserEmail is set, then waits on a workflow queue
    /// named after UserName until the host hands the approver's action in.
    /// </summary>
    public class EmployeeActivity : Activity
    {
        public string EmployeeName { get; set; }

        public string UserName { get; set; }

        public string UserEmail { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (!string.IsNullOrEmpty(this.UserEmail))
            {
                this.Notify(executionContext);
            }
            // Queue names must be unique among open queues, so a second open queue for the same
            // UserName makes CreateWorkflowQueue throw.
            WorkflowQueue queue = executionContext.GetService<WorkflowQueuingService>().CreateWorkflowQueue(this.UserName, true);
            queue.QueueItemAvailable += this.OnActionArrived;
            return ActivityExecutionStatus.Executing;
        }

        private void Notify(ActivityExecutionContext executionContext)
        {
            Activity workflow = this;
            while (workflow.Parent != null)
            {
                workflow = workflow.Parent;
            }
            StringBuilder body = new StringBuilder("Dear " + this.EmployeeName + ",\r\n\r\nA form waits for your approval:\r\n");
            // The values are those that ImportPageActivity.Execute captured; a parameter whose
            // Value is still null prints as "Name: " with nothing after it.
            foreach (ImportPageActivity page in ((CompositeActivity)workflow).Activities.OfType<ImportPageActivity>())
            {
                foreach (Parameter parameter in page.DynamicProperties)
                {
                    body.Append(parameter.Name + ": " + parameter.Value + "\r\n");
                }
            }
            using (MailMessage mail = new MailMessage("workflow@company.example", this.UserEmail, "Approval needed: " + workflow.Name, body.ToString()))
            {
                mail.BodyTransferEncoding = TransferEncoding.SevenBit;
                executionContext.GetService<SmtpClient>().Send(mail);
            }
        }

        private void OnActionArrived(object sender, QueueEventArgs e)
        {
            ActivityExecutionContext executionContext = (ActivityExecutionContext)sender;
            WorkflowQueuingService queuing = executionContext.GetService<WorkflowQueuingService>();
            // The item's content is not read, so any enqueued action closes the step.
            queuing.GetWorkflowQueue(e.QueueName).Dequeue();
            queuing.DeleteWorkflowQueue(e.QueueName);
            // The sender is the context the queue was created under, so this closes this activity
            // and not its parent.
            executionContext.CloseActivity();
        }
    }
}
