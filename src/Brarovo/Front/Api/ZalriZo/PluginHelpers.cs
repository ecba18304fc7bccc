/*
 * Helpers that prepare values for fiscal receipts and talk to the host. They strip and trim item
 * names, convert and split VAT-inclusive sums, pick a VAT map entry, round and format amounts to
 * the host currency's decimal digits, write debug logs only when a setting allows, and
 * authenticate with a fixed PIN before submitting edits. Every rounding helper reads
 * NumberDecimalDigits, which queries PluginContext.Operations on each call, so PluginContext must
 * be ready before any amount is rounded. SubmitChanges calls GetCredentials each time, so each
 * submission authenticates again.
 */
namespace Brarovo.Front.Api.ZalriZo
{
    using System;
    using System.Linq;
    using Brarovo.Front.Api.Exceptions;
    using Newtonsoft.Json;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using LansaNex;

    public static class PluginHelpers
    {
        public static string FrontName => "NormevioCR";

        public static string NormevioKey => "NormevioOrderData";

        public static string NormevioName(this string name)
        {
            // Removes every run of characters that is not an ASCII letter, digit or space, so
            // "Café-Latte!" becomes "CafLatte"; a null name makes Replace throw
            // ArgumentNullException.
            Regex rgx = new Regex("[^0-9a-zA-Z ]+");
            var t = rgx.Replace(name, "");

            // max 30 chatrs for name in CRU fiscal receipt
            if (t.Length > 30)
            {
                // Trimming comes after stripping, so the 30-character limit counts only the
                // characters that are kept.
                t = t.Substring(0, 30);
            }

            return t;
        }

        /// <summary>
        /// Takes the total VAT out of the gross sum and puts the original VAT back, then rounds:
        /// 118 with TotalVat 18 and OriginalVat 16 gives 118 / 118 * 116 = 116.
        /// </summary>
        public static decimal NewResultSum(this decimal resultSum, KenyaVatMap rate) => (resultSum / (100+rate.TotalVat) * (100+rate.OriginalVat)).Round();

        public static KenyaVatMap GetDefaultPercent(this decimal? taxRate)
        {
            // Starts from the entry whose Key matches the DefaultVAT setting; this is null when no
            // entry matches.
            var taxPercent = KenyaVatMap.KenyaVatMaps.FirstOrDefault(x => x.Key == Properties.Settings.Default.DefaultVAT) ;

            if (taxRate != null)
            {
                // A known rate replaces the default only when some entry's TotalVat equals it
                // exactly, and the first such entry wins; an unknown or null rate falls back to
                // the default.
                var tax = KenyaVatMap.KenyaVatMaps.FirstOrDefault(x => x.TotalVat == taxRate);
                if (tax != null)
                {
                    taxPercent = tax;
                }
            }
            return taxPercent;
        }

        /// <summary>
        /// Ignoring reference loops lets objects with back-references be logged instead of making
        /// serialization throw.
        /// </summary>
        private static JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };


        public static int NumberDecimalDigits => PluginContext.Operations.GetHostRestaurant().Currency.FormatInfo.NumberDecimalDigits;

        /// <summary>
        /// The caller attributes fill in the calling member, file path and line. The data is
        /// serialized before the PluginDebug check, so that cost is paid even when debug output is
        /// off.
        /// </summary>
        public static void Debug(this ILog log, object data, [CallerMemberName] string MemberName="", [CallerLineNumber] long LineNumber = 0, [CallerFilePath] string filename ="")
        {
            string dataJSON =  JsonConvert.SerializeObject(data, PluginHelpers.jsonSerializerSettings);
            Debug(log, $"{MemberName} (file:{Path.GetFileName(filename)} , line {LineNumber}) ::\n{dataJSON}");
        }

        public static void Debug(this ILog log, string text)
        {
            if (Properties.Settings.Default.PluginDebug)
            {
                log.Info("(DEBUG) " + text);
            }
        }

        public static Front.Api.Data.Security.ICredentials GetCredentials(this IOperationService operationService)
        {
            if (operationService == null) { throw new ArgumentNullException("operationService"); }
            try
            {
                // An AuthenticationException is logged as a warning and then rethrown with a bare
                // throw, so the caller still sees the original exception and stack trace.
                return operationService.AuthenticateByPin("PLUGIN_USER_PIN");
            }
            catch (AuthenticationException)
            {
                PluginContext.Log.Warn("Cannot authenticate. Check pin for plugin user.");
                throw;
            }
        }

        public static Editors.ISubmittedEntities SubmitChanges(this IOperationService os, Editors.IEditSession session)
        {
            if (os == null) { throw new ArgumentNullException("os"); }
            if (session == null) { throw new ArgumentNullException("session"); }

            return os.SubmitChanges(os.GetCredentials(), session);
        }

        /// <summary>
        /// Gives the VAT part of a VAT-inclusive amount: 116 at 16 percent gives 116 - 116 / 1.16 =
        /// 16.
        /// </summary>
        public static decimal GetTax(this decimal sumWVat, decimal taxPercent) 
            => (sumWVat - sumWVat / (1 + taxPercent / 100)).Round();

        /// <summary>
        /// Banker's rounding to the currency's digits: with 2 digits, 2.345 becomes 2.34 and 2.355
        /// becomes 2.36.
        /// </summary>
        public static decimal Round(this decimal amount) 
            => decimal.Round(amount, NumberDecimalDigits, MidpointRounding.ToEven);

        /// <summary>
        /// Rounds first, then pads to a fixed number of decimals: with 2 digits the format is
        /// "0.00", so 5 prints as "5.00".
        /// </summary>
        public static string RoundStr(this decimal amount) 
            => amount.Round().ToString("0." + new string('0', NumberDecimalDigits));
    }
}
