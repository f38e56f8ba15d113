namespace MIBERA.Workflow.DocumentBase
{
    /// <summary>
    /// A document that a workflow routes; the host assigns it to the workflow's Document property.
    /// </summary>
    public interface IDocument
    {
    }
}
