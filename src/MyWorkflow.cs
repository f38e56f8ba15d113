/*
 * Defines a sequential workflow that runs when a form's submit button posts. It first hands the
 * form page and a list of sixteen control parameters to an import step, then runs four employee
 * steps one after another, and finally picks one of two pairs of employee steps by a rule
 * condition. Each form value lives in a registered dependency property, so three names must stay
 * identical: the parameter name given to the import step, the registration name, and the public
 * property name. The whole activity tree is built in the constructor and locked before the
 * instance is returned.
 */
namespace MIBERA
{
    using MIBERA.Workflow.Activities;
    using MIBERA.Workflow.DocumentBase;
    using System;
    using System.CodeDom;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections.Generic;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    
    
    /// <summary>
    /// Ties this class to the workflow markup file it corresponds to, paired with the second string
    /// argument the attribute requires; the code in this class never reads either value.
    /// </summary>
    [System.Workflow.ComponentModel.Compiler.WorkflowMarkupSourceAttribute(@"C:\inetpub\wwwroot\Workflow\Runtime\CurrentWorkflows\CInetpubwwwrootWorkflowWebUserFormsOrderShipment.aspx.btnSubmit.xoml", "5355CE0444092BA075E96C01B248442A")]
    public class MyWorkflow : MIBERA.Workflow.Activities.SquentialWF
    {
        /// <summary>
        /// Employee steps used only inside the conditional branches: 7 and 8 belong to the branch
        /// guarded by the rule condition, while 2 and 3 belong to the branch without a condition.
        /// </summary>
        private EmployeeActivity employeeActivity3;
        
        private EmployeeActivity employeeActivity2;
        
        private EmployeeActivity employeeActivity8;
        
        private EmployeeActivity employeeActivity7;
        
        /// <summary>
        /// ifElseBranchActivity1 is added to the IfElse first, so its condition is tested first.
        /// ifElseBranchActivity2 has no condition, and the IfElse runs it when the first branch is
        /// not taken.
        /// </summary>
        private System.Workflow.Activities.IfElseBranchActivity ifElseBranchActivity2;
        
        private System.Workflow.Activities.IfElseBranchActivity ifElseBranchActivity1;
        
        private System.Workflow.Activities.IfElseActivity ifElseActivity1;
        
        /// <summary>
        /// Top-level employee steps, run in the order 1, 4, 5, 6 after the import step, which is
        /// not the numeric order of their names.
        /// </summary>
        private EmployeeActivity employeeActivity6;
        
        private EmployeeActivity employeeActivity5;
        
        private EmployeeActivity employeeActivity4;
        
        private EmployeeActivity employeeActivity1;
        
        /// <summary>
        /// First child of the workflow. It receives the form file path, the action button name and
        /// the list of control parameters whose names match this class's dependency properties.
        /// </summary>
        private ImportPageActivity importPageActivity1;
        
        /// <summary>
        /// Each Register call creates a static key for this workflow, identified by its string
        /// name. The wrapper properties below read and write only through these keys, so renaming
        /// the string, the key or the wrapper alone breaks the link.
        /// </summary>
        public static DependencyProperty WFInstanceIDProperty = System.Workflow.ComponentModel.DependencyProperty.Register("WFInstanceID", typeof(System.Guid), typeof(MyWorkflow));
        
        public static DependencyProperty InitiatorProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Initiator", typeof(string), typeof(MyWorkflow));
        
        /// <summary>
        /// Typed as the document interface, so any implementation can be assigned; no concrete type
        /// is chosen in this class.
        /// </summary>
        public static DependencyProperty DocumentProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Document", typeof(MIBERA.Workflow.DocumentBase.IDocument), typeof(MyWorkflow));
        
        /// <summary>
        /// Form values come in Value and Text pairs for six controls, each matching a pair of
        /// parameters on the import step. chkDelete and wfTextBoxOnly13169 have a single entry
        /// each.
        /// </summary>
        public static DependencyProperty ctrlshipmentvalueValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlshipmentvalueValue", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlshipmentvalueTextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlshipmentvalueText", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlcustomeraddressevalueValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlcustomeraddressevalueValue", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlcustomeraddressevalueTextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlcustomeraddressevalueText", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlshipmentdatevaueValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlshipmentdatevaueValue", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlshipmentdatevaueTextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlshipmentdatevaueText", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlcustomervalueValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlcustomervalueValue", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlcustomervalueTextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlcustomervalueText", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty wfDropDownList13173ValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfDropDownList13173Value", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty wfDropDownList13173TextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfDropDownList13173Text", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlordertypevalueValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlordertypevalueValue", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlordertypevalueTextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlordertypevalueText", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlBRANCHIDValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlBRANCHIDValue", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty ctrlBRANCHIDTextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ctrlBRANCHIDText", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty chkDeleteProperty = System.Workflow.ComponentModel.DependencyProperty.Register("chkDelete", typeof(string), typeof(MyWorkflow));
        
        public static DependencyProperty wfTextBoxOnly13169Property = System.Workflow.ComponentModel.DependencyProperty.Register("wfTextBoxOnly13169", typeof(string), typeof(MyWorkflow));
        
        /// <summary>
        /// Builds the full activity tree for each new instance, so every instance starts with the
        /// same steps, approvers and branch layout.
        /// </summary>
        public MyWorkflow()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Like every wrapper below, this keeps no backing field: get and set go through this
        /// activity's dependency property store under the matching static key.
        /// </summary>
        public System.Guid WFInstanceID
        {
            get
            {
                // The cast unboxes the stored object, so only a Guid may be stored under this key.
                return ((System.Guid)(base.GetValue(WFInstanceIDProperty)));
            }
            set
            {
                base.SetValue(WFInstanceIDProperty, value);
            }
        }
        
        public string Initiator
        {
            get
            {
                return ((string)(base.GetValue(InitiatorProperty)));
            }
            set
            {
                base.SetValue(InitiatorProperty, value);
            }
        }
        
        public MIBERA.Workflow.DocumentBase.IDocument Document
        {
            get
            {
                return ((MIBERA.Workflow.DocumentBase.IDocument)(base.GetValue(DocumentProperty)));
            }
            set
            {
                base.SetValue(DocumentProperty, value);
            }
        }
        
        /// <summary>
        /// Value half of the shipment pair, with its Text partner next. The same Value/Text pattern
        /// repeats for customer address, shipment date, customer, the numbered drop-down list,
        /// order type and branch.
        /// </summary>
        public string ctrlshipmentvalueValue
        {
            get
            {
                return ((string)(base.GetValue(ctrlshipmentvalueValueProperty)));
            }
            set
            {
                base.SetValue(ctrlshipmentvalueValueProperty, value);
            }
        }
        
        public string ctrlshipmentvalueText
        {
            get
            {
                return ((string)(base.GetValue(ctrlshipmentvalueTextProperty)));
            }
            set
            {
                base.SetValue(ctrlshipmentvalueTextProperty, value);
            }
        }
        
        public string ctrlcustomeraddressevalueValue
        {
            get
            {
                return ((string)(base.GetValue(ctrlcustomeraddressevalueValueProperty)));
            }
            set
            {
                base.SetValue(ctrlcustomeraddressevalueValueProperty, value);
            }
        }
        
        public string ctrlcustomeraddressevalueText
        {
            get
            {
                return ((string)(base.GetValue(ctrlcustomeraddressevalueTextProperty)));
            }
            set
            {
                base.SetValue(ctrlcustomeraddressevalueTextProperty, value);
            }
        }
        
        public string ctrlshipmentdatevaueValue
        {
            get
            {
                return ((string)(base.GetValue(ctrlshipmentdatevaueValueProperty)));
            }
            set
            {
                base.SetValue(ctrlshipmentdatevaueValueProperty, value);
            }
        }
        
        public string ctrlshipmentdatevaueText
        {
            get
            {
                return ((string)(base.GetValue(ctrlshipmentdatevaueTextProperty)));
            }
            set
            {
                base.SetValue(ctrlshipmentdatevaueTextProperty, value);
            }
        }
        
        public string ctrlcustomervalueValue
        {
            get
            {
                return ((string)(base.GetValue(ctrlcustomervalueValueProperty)));
            }
            set
            {
                base.SetValue(ctrlcustomervalueValueProperty, value);
            }
        }
        
        public string ctrlcustomervalueText
        {
            get
            {
                return ((string)(base.GetValue(ctrlcustomervalueTextProperty)));
            }
            set
            {
                base.SetValue(ctrlcustomervalueTextProperty, value);
            }
        }
        
        public string wfDropDownList13173Value
        {
            get
            {
                return ((string)(base.GetValue(wfDropDownList13173ValueProperty)));
            }
            set
            {
                base.SetValue(wfDropDownList13173ValueProperty, value);
            }
        }
        
        public string wfDropDownList13173Text
        {
            get
            {
                return ((string)(base.GetValue(wfDropDownList13173TextProperty)));
            }
            set
            {
                base.SetValue(wfDropDownList13173TextProperty, value);
            }
        }
        
        public string ctrlordertypevalueValue
        {
            get
            {
                return ((string)(base.GetValue(ctrlordertypevalueValueProperty)));
            }
            set
            {
                base.SetValue(ctrlordertypevalueValueProperty, value);
            }
        }
        
        public string ctrlordertypevalueText
        {
            get
            {
                return ((string)(base.GetValue(ctrlordertypevalueTextProperty)));
            }
            set
            {
                base.SetValue(ctrlordertypevalueTextProperty, value);
            }
        }
        
        public string ctrlBRANCHIDValue
        {
            get
            {
                return ((string)(base.GetValue(ctrlBRANCHIDValueProperty)));
            }
            set
            {
                base.SetValue(ctrlBRANCHIDValueProperty, value);
            }
        }
        
        public string ctrlBRANCHIDText
        {
            get
            {
                return ((string)(base.GetValue(ctrlBRANCHIDTextProperty)));
            }
            set
            {
                base.SetValue(ctrlBRANCHIDTextProperty, value);
            }
        }
        
        /// <summary>
        /// Single string property whose name also appears as parameter2 on the import step.
        /// </summary>
        public string chkDelete
        {
            get
            {
                return ((string)(base.GetValue(chkDeleteProperty)));
            }
            set
            {
                base.SetValue(chkDeleteProperty, value);
            }
        }
        
        /// <summary>
        /// Matches parameter1, the first entry in the import step's parameter list.
        /// </summary>
        public string wfTextBoxOnly13169
        {
            get
            {
                return ((string)(base.GetValue(wfTextBoxOnly13169Property)));
            }
            set
            {
                base.SetValue(wfTextBoxOnly13169Property, value);
            }
        }
        
        /// <summary>
        /// Turns CanModifyActivities on first, because a composite activity accepts changes to its
        /// Activities collection only while that flag is set, and turns it off at the end to lock
        /// the tree. Children are built before their parents: employee steps, then branches, then
        /// the IfElse, then the top-level sequence of import, 1, 4, 5, 6, IfElse. The sixteen
        /// parameters are all of type Control and are added in reverse of the property declaration
        /// order, so wfTextBoxOnly13169 is first and ctrlshipmentvalueValue is last. At run time,
        /// if Condition4 holds, steps 7 then 8 run; otherwise steps 2 then 3 run.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            MIBERA.Workflow.Activities.Parameter parameter1 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter2 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter3 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter4 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter5 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter6 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter7 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter8 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter9 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter10 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter11 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter12 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter13 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter14 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter15 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter16 = new MIBERA.Workflow.Activities.Parameter();
            System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter> genericlist1 = new System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter>();
            this.employeeActivity3 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity2 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity8 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity7 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.ifElseBranchActivity2 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifElseBranchActivity1 = new System.Workflow.Activities.IfElseBranchActivity();
            this.ifElseActivity1 = new System.Workflow.Activities.IfElseActivity();
            this.employeeActivity6 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity5 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity4 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.employeeActivity1 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.importPageActivity1 = new MIBERA.Workflow.Activities.ImportPageActivity();
            // 
            // employeeActivity3
            // 
            this.employeeActivity3.EmployeeName = "Third Approver";
            this.employeeActivity3.Name = "employeeActivity3";
            this.employeeActivity3.UserEmail = "approver3@company.example";
            this.employeeActivity3.UserName = "APPROVER3";
            // 
            // employeeActivity2
            // 
            this.employeeActivity2.EmployeeName = "Second Approver";
            this.employeeActivity2.Name = "employeeActivity2";
            this.employeeActivity2.UserEmail = "approver2@company.example";
            this.employeeActivity2.UserName = "APPROVER2";
            // 
            // employeeActivity8
            // 
            this.employeeActivity8.EmployeeName = "Eighth Approver";
            this.employeeActivity8.Name = "employeeActivity8";
            this.employeeActivity8.UserEmail = "approver8@company.example";
            this.employeeActivity8.UserName = "APPROVER8";
            // 
            // employeeActivity7
            // 
            this.employeeActivity7.EmployeeName = "Seventh Approver";
            this.employeeActivity7.Name = "employeeActivity7";
            this.employeeActivity7.UserEmail = "approver7@company.example";
            this.employeeActivity7.UserName = "APPROVER7";
            // 
            // ifElseBranchActivity2
            // 
            this.ifElseBranchActivity2.Activities.Add(this.employeeActivity2);
            this.ifElseBranchActivity2.Activities.Add(this.employeeActivity3);
            this.ifElseBranchActivity2.Name = "ifElseBranchActivity2";
            // 
            // ifElseBranchActivity1
            // 
            this.ifElseBranchActivity1.Activities.Add(this.employeeActivity7);
            this.ifElseBranchActivity1.Activities.Add(this.employeeActivity8);
            ruleconditionreference1.ConditionName = "Condition4";
            this.ifElseBranchActivity1.Condition = ruleconditionreference1;
            this.ifElseBranchActivity1.Name = "ifElseBranchActivity1";
            // 
            // ifElseActivity1
            // 
            this.ifElseActivity1.Activities.Add(this.ifElseBranchActivity1);
            this.ifElseActivity1.Activities.Add(this.ifElseBranchActivity2);
            this.ifElseActivity1.Name = "ifElseActivity1";
            // 
            // employeeActivity6
            // 
            this.employeeActivity6.EmployeeName = "Sixth Approver";
            this.employeeActivity6.Name = "employeeActivity6";
            this.employeeActivity6.UserEmail = "";
            this.employeeActivity6.UserName = "APPROVER6";
            // 
            // employeeActivity5
            // 
            this.employeeActivity5.EmployeeName = "Fifth Approver";
            this.employeeActivity5.Name = "employeeActivity5";
            this.employeeActivity5.UserEmail = "";
            this.employeeActivity5.UserName = "APPROVER5";
            // 
            // employeeActivity4
            // 
            this.employeeActivity4.EmployeeName = "Fourth Approver";
            this.employeeActivity4.Name = "employeeActivity4";
            this.employeeActivity4.UserEmail = "approver4@company.example";
            this.employeeActivity4.UserName = "APPROVER4";
            // 
            // employeeActivity1
            // 
            this.employeeActivity1.EmployeeName = "First Approver";
            this.employeeActivity1.Name = "employeeActivity1";
            this.employeeActivity1.UserEmail = "approver1@company.example";
            this.employeeActivity1.UserName = "APPROVER1";
            // 
            // importPageActivity1
            // 
            this.importPageActivity1.ActionButton = "btnSubmit";
            parameter1.Name = "wfTextBoxOnly13169";
            parameter1.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter1.Value = "";
            parameter2.Name = "chkDelete";
            parameter2.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter2.Value = "";
            parameter3.Name = "ctrlBRANCHIDText";
            parameter3.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter3.Value = "";
            parameter4.Name = "ctrlBRANCHIDValue";
            parameter4.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter4.Value = "";
            parameter5.Name = "ctrlordertypevalueText";
            parameter5.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter5.Value = "";
            parameter6.Name = "ctrlordertypevalueValue";
            parameter6.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter6.Value = "";
            parameter7.Name = "wfDropDownList13173Text";
            parameter7.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter7.Value = "";
            parameter8.Name = "wfDropDownList13173Value";
            parameter8.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter8.Value = "";
            parameter9.Name = "ctrlcustomervalueText";
            parameter9.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter9.Value = "";
            parameter10.Name = "ctrlcustomervalueValue";
            parameter10.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter10.Value = "";
            parameter11.Name = "ctrlshipmentdatevaueText";
            parameter11.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter11.Value = "";
            parameter12.Name = "ctrlshipmentdatevaueValue";
            parameter12.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter12.Value = "";
            parameter13.Name = "ctrlcustomeraddressevalueText";
            parameter13.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter13.Value = "";
            parameter14.Name = "ctrlcustomeraddressevalueValue";
            parameter14.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter14.Value = "";
            parameter15.Name = "ctrlshipmentvalueText";
            parameter15.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter15.Value = "";
            parameter16.Name = "ctrlshipmentvalueValue";
            parameter16.Type = MIBERA.Workflow.Activities.ParameterType.Control;
            parameter16.Value = "";
            genericlist1.Add(parameter1);
            genericlist1.Add(parameter2);
            genericlist1.Add(parameter3);
            genericlist1.Add(parameter4);
            genericlist1.Add(parameter5);
            genericlist1.Add(parameter6);
            genericlist1.Add(parameter7);
            genericlist1.Add(parameter8);
            genericlist1.Add(parameter9);
            genericlist1.Add(parameter10);
            genericlist1.Add(parameter11);
            genericlist1.Add(parameter12);
            genericlist1.Add(parameter13);
            genericlist1.Add(parameter14);
            genericlist1.Add(parameter15);
            genericlist1.Add(parameter16);
            this.importPageActivity1.DynamicProperties = genericlist1;
            this.importPageActivity1.FilePath = @"C:\inetpub\wwwroot\Workflow\web\userforms\OrderShipment.aspx";
            this.importPageActivity1.Name = "importPageActivity1";
            // 
            // MyWorkflow
            // 
            this.Activities.Add(this.importPageActivity1);
            this.Activities.Add(this.employeeActivity1);
            this.Activities.Add(this.employeeActivity4);
            this.Activities.Add(this.employeeActivity5);
            this.Activities.Add(this.employeeActivity6);
            this.Activities.Add(this.ifElseActivity1);
            this.Category = MIBERA.Workflow.DocumentBase.Category.Move;
            this.Name = "MyWorkflow";
            this.CanModifyActivities = false;
        }
    }
}
