/*
 * Checks that the four feedback sounds in the project resources are WAV data by reading the first
 * 12 bytes of each stream.
 */
using System.IO;
using System.Text;
using Xunit;

namespace TestTestTest.Tests {
    public class SoundTests {
        [Fact]
        public void FeedbackSoundsAreWavStreams() {
            foreach (Stream sound in new Stream[] {
                Properties.Resources.Ok, Properties.Resources.Ng,
                Properties.Resources.Clear, Properties.Resources.Fail }) {
                var header = new byte[12];
                // A RIFF header holds "RIFF" at bytes 0–3 and the form type "WAVE" at bytes 8–11.
                Assert.Equal(12, sound.Read(header, 0, 12));
                Assert.Equal("RIFF", Encoding.ASCII.GetString(header, 0, 4));
                Assert.Equal("WAVE", Encoding.ASCII.GetString(header, 8, 4));
            }
        }
    }
}
