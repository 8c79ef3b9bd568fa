/*
 * Gives each new diagram node or edge a unique name: a node takes the next entry from its kind's
 * list, supplied by a subclass, and an edge is named "E" plus a counter. Each kind has its own
 * counter, which only ever goes up. When the list runs out, the kind's word plus the counter is
 * used. If the program already holds a node or edge with the candidate name, the getter calls
 * itself again with the next counter until the program has no element by that name.
 */
using Delta.LiveMM.Diagram.Model;
using System;

namespace Vie.Machinations
{
    public abstract class MachTheme
    {
        /// <summary>
        /// Counters for each kind, kept per theme instance and never reset, so names stay unique
        /// across calls.
        /// </summary>
        private int poolId = 0;
        private int sourceId = 0;
        private int drainId = 0;
        private int converterId = 0;
        private int errorId = 0;
        private int edgeId = 0;
        public abstract string[] getPoolNames();
        protected abstract string[] getSourceNames();
        protected abstract string[] getDrainNames();
        protected abstract string[] getConverterNames();
        /// <summary>
        /// Example: if the program already holds "E0", the first call skips it and returns "E1";
        /// the counter then stands at 2.
        /// </summary>
        public string getEdgeName(EdgeT type, Program program)
        {
            string ret = "E" + edgeId;
            edgeId++;
            if(program.getEdge(ret) != null)
            {
                ret = getEdgeName(type, program);
            }
            return ret;
        }
        public string getNodeName(NodeT type, Program program)
        {
            string ret = "";
            switch (type)
            {
                case NodeT.Drain:
                    ret = getDrainName();
                    break;
                case NodeT.Source:
                    ret = getSourceName();
                    break;
                case NodeT.Pool:
                    ret = getPoolName();
                    break;
                case NodeT.Converter:
                    ret = getConverterName();
                    break;
                default:
                    ret = getErrorName();
                    break;
            }
            // A taken name recurses with the counter already advanced, so the loop ends at the
            // first name the program has no node for.
            if(program.getNode(ret) != null)
            {
                ret = getNodeName(type, program);
            }
            return ret;
        }
        private string getDrainName()
        {
            string ret = "";
            string[] names = getDrainNames();
            // Example with names {"Gold","Wood"}: successive calls give Gold, Wood, Drain2,
            // Drain3, because the counter keeps counting past the list instead of restarting.
            if(drainId < names.Length)
            {
                ret = names[drainId];
            } else
            {
                ret = "Drain" + drainId;
            }
            drainId++;
            return ret;
        }
        private string getSourceName()
        {
            string ret = "";
            string[] names = getSourceNames();
            if (sourceId < names.Length)
            {
                ret = names[sourceId];
            }
            else
            {
                ret = "Source" + sourceId;
            }
            sourceId++;
            return ret;
        }
        private string getPoolName()
        {
            string ret = "";
            string[] names = getPoolNames();
            if (poolId < names.Length)
            {
                ret = names[poolId];
            }
            else
            {
                ret = "Pool" + poolId;
            }
            poolId++;
            return ret;
        }
        private string getConverterName()
        {
            string ret = "";
            string[] names = getConverterNames();
            if (converterId < names.Length)
            {
                ret = names[converterId];
            }
            else
            {
                ret = "Converter" + converterId;
            }
            converterId++;
            return ret;
        }
        private string getErrorName()
        {
            // Error names have no list, so they are always "Error" plus the counter.
            string ret = "Error" + errorId;
            errorId++;
            return ret;
        }
    }
}
