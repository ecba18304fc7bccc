/*
 * Property-only result classes, each bundling values that belong together, such as a length with
 * its text, one figure per VAT group A to E, or status flags. None has logic or validation, so
 * every property starts at its default until something assigns it. The Option types come from the
 * same namespace, and System is imported only for DateTime.
 */
using System;

namespace LansaNex
{
    public class CUnumbersRes
    {
        public string SerialNumber { get; set; }
        public string PINnumber { get; set; }
    }

    /// <summary>
    /// ParamLength is a decimal stored next to Address, and nothing here ties it to Address.Length.
    /// </summary>
    public class HTTPS_ServerRes
    {
        public decimal ParamLength { get; set; }
        public string Address { get; set; }
    }

    public class GPRS_APNRes
    {
        public decimal gprsAPNlength { get; set; }
        public string APN { get; set; }
    }

    public class GPRS_UsernameRes
    {
        public decimal gprsUserNameLength { get; set; }
        public string Username { get; set; }
    }

    public class DeviceTCP_AddressesRes
    {
        public OptionAddressType OptionAddressType { get; set; }
        public string DeviceAddress { get; set; }
    }

    /// <summary>
    /// Dates and the sent-invoice count are kept as strings, so callers must parse them themselves.
    /// </summary>
    public class DiagnosticsRes
    {
        public OptionDeviceType OptionDeviceType { get; set; }
        public string SDIdxPos { get; set; }
        public string LastInvoiceCUNum { get; set; }
        public string LastInvoiceDate { get; set; }
        public string LastEODDate { get; set; }
        public string InvoicesSent { get; set; }
    }

    /// <summary>
    /// One rate per group A to E; the same letters name the fields in DailyAmountsByVATRes and
    /// CurrentReceiptInfoRes, so values line up by letter.
    /// </summary>
    public class VATratesRes
    {
        public decimal VATrateA { get; set; }
        public decimal VATrateB { get; set; }
        public decimal VATrateC { get; set; }
        public decimal VATrateD { get; set; }
        public decimal VATrateE { get; set; }
    }

    /// <summary>
    /// The invoice number is text while the receipt number is a decimal, so the two can't be
    /// compared directly.
    /// </summary>
    public class LastAndTotalReceiptNumRes
    {
        public string LastCUInvoiceNum { get; set; }
        public decimal LastReceiptNum { get; set; }
    }

    public class CloseReceiptRes
    {
        public string InvoiceNum { get; set; }
        public string QRcode { get; set; }
    }

    /// <summary>
    /// Pairs the server's response and the transaction type with free text from one exchange.
    /// </summary>
    public class InfoFromLastServerCommunicationRes
    {
        public OptionServerResponse OptionServerResponse { get; set; }
        public OptionTransactionType OptionTransactionType { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Has the same four properties as DeviceModuleSupportRes but is a separate type, so moving
    /// values between the two needs a field-by-field copy.
    /// </summary>
    public class DeviceModuleSupportByFirmwareRes
    {
        public OptionLAN OptionLAN { get; set; }
        public OptionWiFi OptionWiFi { get; set; }
        public OptionGPRS OptionGPRS { get; set; }
        public OptionBT OptionBT { get; set; }
    }

    public class WiFi_PasswordRes
    {
        public decimal PassLength { get; set; }
        public string Password { get; set; }
    }

    public class NTP_AddressRes
    {
        public decimal AddressLen { get; set; }
        public string NTPAddress { get; set; }
    }

    /// <summary>
    /// Sales per group A to E plus a turnover, then refunds per group plus a refund turnover;
    /// nothing here checks that a turnover equals its five groups added up.
    /// </summary>
    public class DailyAmountsByVATRes
    {
        public decimal SaleAmountVATGrA { get; set; }
        public decimal SaleAmountVATGrB { get; set; }
        public decimal SaleAmountVATGrC { get; set; }
        public decimal SaleAmountVATGrD { get; set; }
        public decimal SaleAmountVATGrE { get; set; }
        public decimal TurnoverAmountVAT { get; set; }
        public decimal RefundAmountVATGrA { get; set; }
        public decimal RefundAmountVATGrB { get; set; }
        public decimal RefundAmountVATGrC { get; set; }
        public decimal RefundAmountVATGrD { get; set; }
        public decimal RefundAmountVATGrE { get; set; }
        public decimal TurnoverRefAmountVAT { get; set; }
    }


    /// <summary>
    /// Per-group subtotals follow the same A to E letters as the other VAT classes.
    /// </summary>
    public class CurrentReceiptInfoRes
    {
        public OptionIsReceiptOpened OptionIsReceiptOpened { get; set; }
        public string SalesNumber { get; set; }
        public decimal SubtotalAmountVATGA { get; set; }
        public decimal SubtotalAmountVATGB { get; set; }
        public decimal SubtotalAmountVATGC { get; set; }
        public decimal SubtotalAmountVATGD { get; set; }
        public decimal SubtotalAmountVATGE { get; set; }
        public OptionReceiptFormat OptionReceiptFormat { get; set; }
        public OptionClientReceipt OptionClientReceipt { get; set; }
        public OptionPowerDownInReceipt OptionPowerDownInReceipt { get; set; }
        public decimal reserved5 { get; set; }
    }

    /// <summary>
    /// Nineteen independent flags that all default to false, so a fresh instance reads as no
    /// condition set.
    /// </summary>
    public class StatusRes
    {
        public bool Power_down_in_opened_fiscal_receipt { get; set; }
        public bool DateTime_not_set { get; set; }
        public bool DateTime_wrong { get; set; }
        public bool RAM_reset { get; set; }
        public bool Hardware_clock_error { get; set; }
        public bool Reports_registers_Overflow { get; set; }
        public bool Opened_Fiscal_Receipt { get; set; }
        public bool Receipt_Invoice_Type { get; set; }
        public bool SD_card_near_full { get; set; }
        public bool SD_card_full { get; set; }
        public bool CU_fiscalized { get; set; }
        public bool CU_produced { get; set; }
        public bool Paired_with_TIMS { get; set; }
        public bool Unsent_receipts { get; set; }
        public bool No_Sec_IC { get; set; }
        public bool No_certificates { get; set; }
        public bool Service_jumper { get; set; }
        public bool Missing_SD_card { get; set; }
        public bool Wrong_SD_card { get; set; }
    }

    /// <summary>
    /// Same length and password shape as WiFi_PasswordRes and GPRS_PasswordRes, but a distinct
    /// type.
    /// </summary>
    public class TCP_PasswordRes
    {
        public decimal PassLength { get; set; }
        public string Password { get; set; }
    }

    public class GPRS_PasswordRes
    {
        public decimal PassLength { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// The only class here that uses DateTime; the message number, type and code stay strings.
    /// </summary>
    public class SpecificMessageRes
    {
        public string MessageNum { get; set; }
        public DateTime DateTime { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string MessageText { get; set; }
    }

    public class DeviceModuleSupportRes
    {
        public OptionLAN OptionLAN { get; set; }
        public OptionWiFi OptionWiFi { get; set; }
        public OptionGPRS OptionGPRS { get; set; }
        public OptionBT OptionBT { get; set; }
    }

    public class WiFi_NetworkNameRes
    {
        public decimal WiFiNameLength { get; set; }
        public string WiFiNetworkName { get; set; }
    }
}
