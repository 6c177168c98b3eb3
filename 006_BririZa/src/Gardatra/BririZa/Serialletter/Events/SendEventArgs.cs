using System;

namespace Gardatra.BririZa.Serialletter.Events
{
    /// <summary>
    /// SendEventArgs
    /// </summary>
    public class SendEventArgs : EventArgs
    {
        /// <summary>
        /// Count
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Index
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// DotDocument
        /// </summary>
        public string DotDocument { get; private set; }

        /// <summary>
        /// DocDocument
        /// </summary>
        public string DocDocument { get; private set; }

        /// <summary>
        /// Aborted
        /// </summary>
        public bool Aborted { get; private set; }

        /// <summary>
        /// SendEventArgs
        /// </summary>
        /// <param name="dotDocument"></param>
        /// <param name="docDocument"></param>
        /// <param name="aborted"></param>
        /// <param name="index"></param>
        /// <param name="count"></param>
        public SendEventArgs(string dotDocument, string docDocument, bool aborted, int index, int count)
        {
            // Values are fixed at construction; all setters are private.
            this.DotDocument = dotDocument;
            this.DocDocument = docDocument;
            this.Aborted = aborted;
            // No check ties Index to Count, so the constructor accepts any pair of values.
            Index = index;
            Count = count;
        }
    }
}
