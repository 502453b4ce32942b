namespace DORROVAN
{
    /// <summary>
    /// One edit of a page that can be undone and redone.
    /// </summary>
    public class BaseAction
    {
        protected DORROVANGraphic m_graphicDoc;
        protected int m_nActionType;
        protected bool m_bSuccess;

        public BaseAction(DORROVANGraphic graphicDoc, int nActionType)
        {
            m_graphicDoc = graphicDoc;
            m_nActionType = nActionType;
        }

        public int ActionType
        {
            get { return m_nActionType; }
        }

        public bool IsSuccess
        {
            get { return m_bSuccess; }
        }

        public virtual bool Do()
        {
            return m_bSuccess;
        }

        public virtual bool Undo()
        {
            return true;
        }

        public virtual bool Redo()
        {
            return Do();
        }
    }
}
