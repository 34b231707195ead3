/*
 * Carries one integer with an event, such as a parsed button Tag.
 */
using System;

namespace TestTestTest {
    public class MyEventArgs : EventArgs {
        public Int32 Value { get; set; }

        public MyEventArgs(Int32 value) {
            this.Value = value;
        }
    }
}
