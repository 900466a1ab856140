using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace SolroFen.Designer.PageDesigner
{
    /// <summary>
    /// The undo engine of the page designer: it keeps the units that the designer's changes make; undo
    /// takes back the last one, redo does the last one taken back again (a unit turns back and forth).
    /// </summary>
    public class UndoService : UndoEngine
    {
        private readonly Stack<UndoUnit> _undo = new Stack<UndoUnit>();
        private readonly Stack<UndoUnit> _redo = new Stack<UndoUnit>();

        public UndoService(IServiceProvider provider) : base(provider)
        {
        }

        protected override void AddUndoUnit(UndoUnit unit)
        {
            _undo.Push(unit);
            _redo.Clear();
        }

        public void Undo()
        {
            Move(_undo, _redo);
        }

        public void Redo()
        {
            Move(_redo, _undo);
        }

        private static void Move(Stack<UndoUnit> from, Stack<UndoUnit> to)
        {
            if (from.Count == 0)
                return;
            UndoUnit unit = from.Pop();
            unit.Undo();
            to.Push(unit);
        }
    }
}
