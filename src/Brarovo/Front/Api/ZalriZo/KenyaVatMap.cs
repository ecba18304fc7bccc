/*
 * Builds a lookup of VAT rates from the VatKenya setting, where each line has the form
 * key;original;additional. InitializeMapping splits and checks each line, logs and skips any line
 * that fails a check, and adds each valid entry to the shared static set. Entries compare by key
 * alone, so the set holds at most one entry per key and the first valid line for a key wins.
 * KenyaVatMaps is null until InitializeMapping has run.
 */
using System;
using System.Collections.Generic;
using LansaNex;
using Brarovo.Front.Api.ZalriZo.Properties;

namespace Brarovo.Front.Api.ZalriZo
{
    public class KenyaVatMap
    {
        /// <summary>
        /// Each InitializeMapping call replaces this with a new set instead of adding to the old
        /// one.
        /// </summary>
        public static HashSet<KenyaVatMap> KenyaVatMaps;

        public string Key { get; internal set; }
        public decimal OriginalVat { get; internal set; }
        public decimal AdditionalVat { get; internal set; }
        public decimal TotalVat { get; internal set; }
        public OptionVATClass VatClass { get; internal set; }

        public KenyaVatMap( string _key, decimal _originalVat, decimal _additionalVat, OptionVATClass _vatClass)
        {
            Key = _key;
            OriginalVat = _originalVat;
            AdditionalVat = _additionalVat;
            // With the default setting line A;16;2 this gives 16 + 2 = 18.
            TotalVat = _originalVat + _additionalVat;
            VatClass = _vatClass;
        }

        /// <summary>
        /// Equality and hash use Key only, so two maps with the same key but different rates count
        /// as the same set member.
        /// </summary>
        public override bool Equals(object obj) => obj is KenyaVatMap map && map.Key == Key;

        public override int GetHashCode() => Key.GetHashCode();

        public static void InitializeMapping()
        {
            KenyaVatMaps = new HashSet<KenyaVatMap>();

            PluginContext.Log.Info("Loading Kenya's VATs");

            // Checks run in this order: field count, key length, enum name, first rate, second
            // rate.
            foreach (string _vatByLine in Settings.Default.VatKenya)
            {
                string[] _vatDataByElement = _vatByLine.Split(';');
                if (_vatDataByElement.Length != 3)
                {
                    PluginContext.Log.Error($"Kenya's VAT '{_vatByLine}' incorrect and not loaded.");
                    continue;
                }
                if (_vatDataByElement[0].Length != 1)
                {
                    PluginContext.Log.Error($"Kenya's VAT key '{_vatDataByElement[0]}' should have just 1 letter.");
                    continue;
                }
                // The key is matched by enum member name, so "A" becomes VAT_Class_A;
                // Enum.TryParse is case-sensitive here, so "a" is rejected.
                if (!(Enum.TryParse($"VAT_Class_{_vatDataByElement[0]}", out OptionVATClass _vatKey)))
                {
                    PluginContext.Log.Error($"Kenya's VAT '{_vatDataByElement[0]}' can't convert to FPCore VAT_Class has incorrect key {_vatDataByElement[0]}.");
                    continue;
                }
                // decimal.TryParse uses the current culture, so whether a dot or a comma works as
                // the decimal separator depends on the machine's settings.
                if (!(decimal.TryParse(_vatDataByElement[1], out decimal _originalVat)))
                {
                    PluginContext.Log.Error($"Kenya's VAT '{_vatDataByElement[0]}' has incorrect value 1 {_vatDataByElement[1]} try to use comma/dot to percent rate.");
                    continue;
                }
                if (!(decimal.TryParse(_vatDataByElement[2], out decimal _additionalVat)))
                {
                    PluginContext.Log.Error($"Kenya's VAT '{_vatDataByElement[0]}' has incorrect value 2 {_vatDataByElement[2]} try to use comma/dot to percent rate.");
                    continue;
                }

                // The set compares maps by Key, so a repeated key is not added.
                if (!KenyaVatMaps.Add(new KenyaVatMap(_vatDataByElement[0], _originalVat, _additionalVat, _vatKey)))
                {
                    PluginContext.Log.Error($"Kenya's VAT '{_vatByLine}' not added, beacuse key '{_vatDataByElement[0]}' already exist.");
                    continue;
                }
            }

            PluginContext.Log.Info("Kenya's VATs loaded.");
        }

    }
}
