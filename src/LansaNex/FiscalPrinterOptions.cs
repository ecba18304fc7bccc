/*
 * Enumerations of option codes. Every member has an explicit value, so the values do not depend on
 * member order. Many two-way options, such as No/Yes and Disabled/Enabled, share the same pair of
 * values.
 */
namespace LansaNex
{
    public enum OptionAddressType
    {
        DNS_address = 53,
        Gateway_address = 52,
        IP_address = 50,
        Subnet_Mask = 51,
    }

    public enum OptionAuthenticationType
    {
        CHAP = 50,
        None = 48,
        PAP = 49,
        PAP_or_CHAP = 51,
    }

    public enum OptionBT
    {
        No = 48,
        Yes = 49,
    }

    public enum OptionClientReceipt
    {
        invoice_client_receipt = 49,
        standard_receipt = 48,
    }

    public enum OptionDHCPEnabled
    {
        Disabled = 48,
        Enabled = 49,
    }

    public enum OptionDeviceType
    {
        A_Type = 49,
        B_Type = 50,
    }

    public enum OptionGPRS
    {
        No = 48,
        Yes = 49,
    }

    /// <summary>
    /// Reading has the same value as OptionReadEJStorage.Reading_to_PC. The two storage members
    /// have the same values as the like-named members of OptionReportStorage.
    /// </summary>
    public enum OptionInvoiceCopy
    {
        Reading = 12362,
        Storage_in_External_SD_card_memory = 13386,
        Storage_in_External_USB_Flash_memory = 12874,
    }

    public enum OptionIsReceiptOpened
    {
        No = 48,
        Yes = 49,
    }

    public enum OptionLAN
    {
        No = 48,
        Yes = 49,
    }

    public enum OptionModule
    {
        GSM = 48,
        LANWiFi = 49,
    }

    public enum OptionPowerDownInReceipt
    {
        No = 48,
        Yes = 49,
    }

    public enum OptionReadEJStorage
    {
        Reading_to_PC = 12362,
        Reading_to_PC_for_JSON = 22858,
    }

    /// <summary>
    /// NormevioWorker.OpenReceipt always passes Brief.
    /// </summary>
    public enum OptionReceiptFormat
    {
        Brief = 48,
        Detailed = 49,
    }

    public enum OptionReportStorage
    {
        Storage_in_External_SD_card_memory = 13386,
        Storage_in_External_SD_card_memory_for_JSON = 22602,
        Storage_in_External_USB_Flash_memory = 12874,
        Storage_in_External_USB_Flash_memory_for_JSON = 30794,
    }

    public enum OptionServerResponse
    {
        At_send_EOD = 90,
        At_send_receipt = 82,
    }

    public enum OptionTCPAutoStart
    {
        No = 48,
        Yes = 49,
    }

    public enum OptionTransactionType
    {
        Error_Code = 99,
        Error_Message = 109,
        Exception_Message = 101,
        Status = 115,
    }

    public enum OptionUsedModule
    {
        LAN_module = 49,
        WiFi_module = 50,
    }

    /// <summary>
    /// KenyaVatMap finds these members by name, as VAT_Class_ plus the setting key. Renaming a
    /// member stops that key from loading, and a new member such as VAT_Class_F would let key F
    /// load.
    /// </summary>
    public enum OptionVATClass
    {
        VAT_Class_A = 65,
        VAT_Class_B = 66,
        VAT_Class_C = 67,
        VAT_Class_D = 68,
        VAT_Class_E = 69,
    }

    public enum OptionWiFi
    {
        No = 48,
        Yes = 49,
    }
}
