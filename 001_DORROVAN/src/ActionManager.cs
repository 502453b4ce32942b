using System.Collections.Generic;

namespace DORROVAN
{
    /// <summary>
    /// The undo and redo stacks of one logic unit.
    /// </summary>
    public class ActionManager
    {
        private readonly Stack<BaseAction> m_undoStack = new Stack<BaseAction>();
        private readonly Stack<BaseAction> m_redoStack = new Stack<BaseAction>();

        /// <summary>
        /// A new action clears what could be redone.
        /// </summary>
        public void PushUndo(BaseAction action)
        {
            m_undoStack.Push(action);
            m_redoStack.Clear();
        }

        public void PopUndo()
        {
            if (m_undoStack.Count > 0)
            {
                m_undoStack.Pop();
            }
        }

        public bool CanUndo(int nSteps)
        {
            return m_undoStack.Count >= nSteps;
        }

        public bool CanRedo(int nSteps)
        {
            return m_redoStack.Count >= nSteps;
        }

        /// <summary>
        /// Undoes up to nSteps actions, newest first.
        /// </summary>
        public void Undo(int nSteps)
        {
            for (int i = 0; i < nSteps && m_undoStack.Count > 0; i++)
            {
                BaseAction action = m_undoStack.Pop();
                action.Undo();
                m_redoStack.Push(action);
            }
        }

        public void Redo(int nSteps)
        {
            for (int i = 0; i < nSteps && m_redoStack.Count > 0; i++)
            {
                BaseAction action = m_redoStack.Pop();
                action.Redo();
                m_undoStack.Push(action);
            }
        }

        public void ClearUndo()
        {
            m_undoStack.Clear();
            m_redoStack.Clear();
        }
    }
}
