/*
 * Adapts a .NET string to Java's ICharSequence so it can be handed to Android text APIs; every
 * member reads the wrapped string, so a null content makes them throw.
 */
using System;
using System.Collections.Generic;

namespace SELVADEX.APP
{
    public class MyCharSequence : Java.Lang.Object, Java.Lang.ICharSequence
    {
        private string content;
        public MyCharSequence(string content)
        {
            this.content = content;
        }
        public override string ToString()
        {
            return this.content;
        }
        public char CharAt(int index)
        {

            return this.content[index];
        }

        public int Length()
        {
            return this.content.Length;
        }

        public Java.Lang.ICharSequence SubSequenceFormatted(int start, int end)
        {
            // end is exclusive, as in Java: for content "abcdef", start 1 and end 4 give
            // Substring(1, 3), which is "bcd".
            return new MyCharSequence(this.content.Substring(start, end - start));
        }

        public IEnumerator<char> GetEnumerator()
        {
            return this.content.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.content.GetEnumerator();
        }
    }
}
