/*
 * Exception with no message or data; only its type tells the case.
 */
using System;

namespace ValnoRo.Keywords
{
    public class KeywordMoveToParentException : Exception
    {
        public KeywordMoveToParentException() {}
    }
}
