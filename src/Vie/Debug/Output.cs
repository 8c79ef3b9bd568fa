using System.Text;
using Godot;

namespace Vie.Debug
{
    /// <summary>
    /// Log panel with three text views for the program, the engine state and the user interface.
    /// Each log line is also printed; errors show in red. Once init has run it is also the
    /// engine's text output, so what the console commands write appears here.
    /// </summary>
    public class Output : Control
    {
        private string log = "";

        public void init(Delta.Runtime.Engine engine)
        {
            engine.getReplLanguage().setOutput(new Writer(this, false), new Writer(this, true));
        }

        public string getLog()
        {
            return log;
        }

        private void append(string line)
        {
            log += line + "\n";
            GetNode<RichTextLabel>("Log").BbcodeText = log;
        }

        public void write(string text)
        {
            GD.Print(text);
            append(text);
        }

        public void writeError(string text)
        {
            GD.PrintErr(text);
            append("[color=red]" + text + "[/color]");
        }

        public void writeProgram(string text)
        {
            GetNode<RichTextLabel>("Program").BbcodeText = text;
        }

        public void writeState(string text)
        {
            GetNode<RichTextLabel>("State").BbcodeText = text;
        }

        public void writeUserInterface(string text)
        {
            GetNode<RichTextLabel>("UserInterface").BbcodeText = text;
        }

        /// <summary>
        /// Passes each written line to write or writeError.
        /// </summary>
        private class Writer : System.IO.TextWriter
        {
            private readonly Output output;
            private readonly bool error;
            private readonly StringBuilder line = new StringBuilder();

            public Writer(Output output, bool error)
            {
                this.output = output;
                this.error = error;
            }

            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }

            public override void Write(char value)
            {
                if (value == '\r')
                    return;
                if (value != '\n')
                {
                    line.Append(value);
                    return;
                }
                if (error)
                    output.writeError(line.ToString());
                else
                    output.write(line.ToString());
                line.Clear();
            }
        }
    }
}
