/*
 * Each test gets its own runtime and mail folder from the constructor. It starts MyWorkflow
 * through Start with a chosen chkDelete value and follows progress through Waiting, which lists
 * the open queue names. The runtime runs the instance inside Start and EnqueueItem, so every
 * assertion after those calls sees the settled state: which approver waits, whether completed was
 * set, and how many mail files exist.
 */
namespace MIBERA.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Workflow.Runtime;
    using Xunit;

    /// <summary>
    /// Runs MyWorkflow as the example host joins it: the runtime with an SmtpClient service writing
    /// to a pickup folder, the form as named arguments, approvers' actions through EnqueueItem.
    /// </summary>
    public class MyWorkflowTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own empty temporary
        /// folder and its mail counts start at zero.
        /// </summary>
        private readonly string mailFolder = Directory.CreateTempSubdirectory().FullName;

        private readonly WorkflowRuntime runtime = new WorkflowRuntime();

        private bool completed;

        public MyWorkflowTests()
        {
            SmtpClient smtp = new SmtpClient();
            smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
            smtp.PickupDirectoryLocation = this.mailFolder;
            this.runtime.AddService(smtp);
            this.runtime.WorkflowCompleted += (sender, e) => this.completed = true;
        }

        /// <summary>
        /// chkDelete goes in as the string "True" or "False", which is the value the workflow's
        /// condition compares and the mail shows.
        /// </summary>
        private WorkflowInstance Start(string chkDelete)
        {
            Dictionary<string, object> form = new Dictionary<string, object>();
            form["chkDelete"] = chkDelete;
            form["ctrlcustomervalueText"] = "ACME Ltd";
            form["Initiator"] = "clerk";
            form["WFInstanceID"] = Guid.NewGuid();
            WorkflowInstance instance = this.runtime.CreateWorkflow(typeof(MyWorkflow), form);
            instance.Start();
            return instance;
        }

        /// <summary>
        /// Gives "" when no queue is open, and "APPROVER1" when only the first approver waits.
        /// </summary>
        private static string Waiting(WorkflowInstance instance)
        {
            return string.Join(",", instance.GetWorkflowQueueData().Select(queue => queue.QueueName));
        }

        [Fact]
        public void StartRefusesAFieldTheWorkflowDoesNotHave()
        {
            Dictionary<string, object> form = new Dictionary<string, object>();
            form["chkDeleted"] = "True";
            // "chkDeleted" differs by one letter from the real field, so no property matches it;
            // the message has to name the key that was refused.
            ArgumentException refusal = Assert.Throws<ArgumentException>(() => this.runtime.CreateWorkflow(typeof(MyWorkflow), form));
            Assert.Contains("chkDeleted", refusal.Message);
        }

        [Fact]
        public void FirstApproverIsMailedTheCapturedFormValues()
        {
            WorkflowInstance instance = Start("True");

            Assert.Equal("APPROVER1", Waiting(instance));
            string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(this.mailFolder)));
            Assert.Contains("To: approver1@company.example", mail);
            // Only the domain of the From line is checked, not the full sender address.
            Assert.Contains("@company.example", mail.Split('\n').Single(line => line.StartsWith("From: ")));
            Assert.Contains("Dear First Approver", mail);
            Assert.Contains("ctrlcustomervalueText: ACME Ltd\r\n", mail);
            Assert.Contains("chkDelete: True\r\n", mail);
        }

        [Theory]
        [InlineData("True", "APPROVER7", "APPROVER8")]
        [InlineData("False", "APPROVER2", "APPROVER3")]
        public void Condition4ChoosesTheBranchAfterApprovers1456(string chkDelete, string branchFirst, string branchSecond)
        {
            WorkflowInstance instance = Start(chkDelete);

            // Each pass checks that exactly one named queue is open before answering it; with
            // "True" the order is 1, 4, 5, 6, 7, 8, and the workflow completes after the sixth
            // answer.
            foreach (string approver in new[] { "APPROVER1", "APPROVER4", "APPROVER5", "APPROVER6", branchFirst, branchSecond })
            {
                Assert.False(this.completed);
                Assert.Equal(approver, Waiting(instance));
                // The item "Approve" is only a token, because EmployeeActivity never reads the
                // item's content.
                instance.EnqueueItem(approver, "Approve", null, null);
            }

            Assert.True(this.completed);
            Assert.Equal("", Waiting(instance));
            // Approvers 5 and 6 have no address: only 1, 4 and the branch's two are mailed.
            Assert.Equal(4, Directory.GetFiles(this.mailFolder).Length);
        }

        [Fact]
        public void AnActionForAnApproverNotWaitedForIsRefused()
        {
            WorkflowInstance instance = Start("True");

            // APPROVER4's queue does not exist until APPROVER1 has answered; the next assertions
            // show that the refusal leaves APPROVER1 waiting and the sequence unchanged.
            Assert.Throws<InvalidOperationException>(() => instance.EnqueueItem("APPROVER4", "Approve", null, null));

            Assert.Equal("APPROVER1", Waiting(instance));
            instance.EnqueueItem("APPROVER1", "Approve", null, null);
            Assert.Equal("APPROVER4", Waiting(instance));
        }
    }
}
