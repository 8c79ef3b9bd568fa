/*
 * Turns palette selections into node types on a shared DragNode. init must run before any
 * selection handler, because dragNode stays null until then.
 */
using System;
using Delta.Game.UI.Model;
using Godot;
using Vie.Debug;

namespace Vie.Machinations
{
    public class Palette : Control
    {
        private Output output;
        private DragNode dragNode;


        public override void _Ready()
        {}

        public void init(Output output, DragNode dragNode)
        {
            this.output = output;
            this.dragNode = dragNode;
        }

        /// <summary>
        /// Choosing none passes NodeT.Error, the enum's zero value, as the type.
        /// </summary>
        public void OnSelectNone()
        {
            dragNode.setType(NodeT.Error);
        }

        public void OnSelectPool()
        {
            dragNode.setType(NodeT.Pool);
        }

        public void OnSelectDrain()
        {
            dragNode.setType(NodeT.Drain);
        }

        public void OnSelectSource()
        {
            dragNode.setType(NodeT.Source);
        }

        public void OnSelectConverter()
        {
            dragNode.setType(NodeT.Converter);
        }
    }
}
