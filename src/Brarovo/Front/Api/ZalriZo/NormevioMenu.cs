/*
 * Holds a static list of menu entries as plain Id and Name pairs, with a single entry, Reconnect,
 * under Id 10001.
 */
using System.Collections.Generic;

namespace Brarovo.Front.Api.ZalriZo
{
    class NormevioMenu
    {
        public const int SettingsIp = 10001;

        public static List<NormevioMenu> NormevioMenus = new List<NormevioMenu>()
        {
            new NormevioMenu() { Id = SettingsIp, Name = "Reconnect"}
        };

        public int Id { get; set; }
        public string Name { get; set; }
    }
}
