/*
 * Sandbox view model holding a fixed option list and the current checkbox and radio choices, which
 * raise change notifications when replaced.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.DebugMenu.ViewModels
{
    public class ControlsSandboxViewModel : ObservableObject
    {
        private List<string> checkboxCurrentSelection = new();
        private string radioCurrentSelection;

        /// <summary>
        /// A new list is built on each read.
        /// </summary>
        public List<string> Selections => ["Matthew", "Mark", "Luke", "John"];

        public List<string> CheckboxCurrentSelection
        {
            get => checkboxCurrentSelection;
            // SetProperty compares lists by reference, so adding to the same list in place raises
            // no notification; assign a new list instead.
            set => SetProperty(ref checkboxCurrentSelection, value);
        }

        public string RadioCurrentSelection
        {
            get => radioCurrentSelection;
            set => SetProperty(ref radioCurrentSelection, value);
        }
    }
}
