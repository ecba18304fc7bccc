// Stand-in for the front's plugin API: the front's popups, written to a TextWriter and answered
// from a TextReader.
using System;
using System.Collections.Generic;
using System.IO;

namespace Brarovo.Front.Api.UI
{
    public interface IViewManager
    {
        bool ShowYesNoPopup(string title, string message);
        void ShowClosePopup(string title, string message);
        T ShowChooserPopup<T>(string title, IReadOnlyList<T> items, Func<T, string> itemText) where T : class;
    }

    public class TextViewManager : IViewManager
    {
        private readonly TextReader input;
        private readonly TextWriter output;

        public TextViewManager(TextReader input, TextWriter output)
        {
            this.input = input;
            this.output = output;
        }

        /// <summary>
        /// True when the answer is y.
        /// </summary>
        public bool ShowYesNoPopup(string title, string message)
        {
            output.WriteLine($"[{title}] {message} (y/n)");
            return input.ReadLine()?.Trim().ToLowerInvariant() == "y";
        }

        public void ShowClosePopup(string title, string message) => output.WriteLine($"[{title}] {message}");

        /// <summary>
        /// The item whose number is the answer; null for an empty answer or one that names none.
        /// </summary>
        public T ShowChooserPopup<T>(string title, IReadOnlyList<T> items, Func<T, string> itemText) where T : class
        {
            output.WriteLine(title);
            for (int i = 0; i < items.Count; i++)
            {
                output.WriteLine($"  {i + 1}. {itemText(items[i])}");
            }
            return int.TryParse(input.ReadLine(), out var choice) && choice >= 1 && choice <= items.Count ? items[choice - 1] : null;
        }
    }
}
