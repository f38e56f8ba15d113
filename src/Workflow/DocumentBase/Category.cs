namespace MIBERA.Workflow.DocumentBase
{
    /// <summary>
    /// What a workflow does with the document it routes.
    /// </summary>
    public enum Category
    {
        Move
    }
}
