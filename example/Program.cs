/*
 * Builds the workflow's property values from the arguments plus Initiator and a fresh
 * WFInstanceID, and registers an SmtpClient that writes each mail as a file in mail/. After Start,
 * the loop prints the open queue names, then reads a line and enqueues it as both queue name and
 * item. The WorkflowCompleted handler sets completed inside Start or EnqueueItem, so the flag is
 * current when the loop prints and tests it. The loop ends on completion or at end of input.
 */
namespace MIBERA.Example
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Workflow.Runtime;

    /// <summary>
    /// The host's part: starts MyWorkflow from a submitted form given as name=value arguments, then
    /// hands in each approver's action, read from standard input as the approver's user name.
    /// Mails go to mail/ in the working folder.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Split with a limit of 2 keeps any later '=' in the value: "note=a=b" gives key note
            // and value "a=b".
            Dictionary<string, object> form = args.Select(arg => arg.Split('=', 2)).ToDictionary(field => field[0], field => (object)field[1]);
            form["Initiator"] = Environment.UserName;
            form["WFInstanceID"] = Guid.NewGuid();
            SmtpClient smtp = new SmtpClient();
            smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
            smtp.PickupDirectoryLocation = Directory.CreateDirectory("mail").FullName;
            WorkflowRuntime runtime = new WorkflowRuntime();
            runtime.AddService(smtp);
            bool completed = false;
            runtime.WorkflowCompleted += (sender, e) => completed = true;
            WorkflowInstance instance;
            try
            {
                // A key with no writable public property on the workflow, such as a misspelt
                // field, ends the run here before anything is mailed.
                instance = runtime.CreateWorkflow(typeof(MyWorkflow), form);
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("Refused: " + e.Message);
                return;
            }
            instance.Start();
            string line = null;
            do
            {
                if (line != null)
                {
                    try
                    {
                        // A name with no open queue throws InvalidOperationException; it is
                        // reported, and the same queues are listed again.
                        instance.EnqueueItem(line, line, null, null);
                    }
                    catch (InvalidOperationException e)
                    {
                        Console.WriteLine("Refused: " + e.Message);
                    }
                }
                Console.WriteLine(completed ? "Completed." : "Waiting for: " + string.Join(", ", instance.GetWorkflowQueueData().Select(queue => queue.QueueName)));
            }
            while (!completed && (line = Console.ReadLine()) != null);
        }
    }
}
