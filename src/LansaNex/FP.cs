using System;
using System.Xml.Linq;

namespace LansaNex
{
    /// <summary>
    /// Typed wrapper over the command table in defs. Each method forwards a command name plus
    /// alternating name/value pairs to Do, and where there is a response, maps it through
    /// CreateRes. Argument names are positional keys and must match the Arg Name attributes
    /// exactly, including case.
    /// </summary>
    public class FP : FPcore
    {
        /// <summary>
        /// Sets nothing but VersionDef. The XML definitions are only sent when
        /// ApplyClientLibraryDefinitions is called.
        /// </summary>
        public FP() :
            base()
        {
            // Must equal the GenerationTimeStamp element inside defs. If the command table is
            // regenerated, change both values together.
            this.VersionDef = 2112311201;
        }

        /// <summary>
        /// Interface method to FP command 'StartWiFiTest'.
        /// </summary>
        /// <remarks>
        /// Start WiFi test on the device the result
        /// </remarks>
        public void StartWiFiTest()
        {
            // Selector 'R;W;T'. The outcome is not returned by this call.
            this.Do("StartWiFiTest", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadCUnumbers'.
        /// </summary>
        /// <remarks>
        /// Provides information about the manufacturing number of the CU and PIN number.
        /// </remarks>
        /// 20 symbols for individual number of the CU
        /// 11 symbols for pin number
        public CUnumbersRes ReadCUnumbers()
        {
            // Returns the 20-character CU serial and the 11-character PIN from one ';'-separated
            // response.
            return this.CreateRes<CUnumbersRes>(this.Do("ReadCUnumbers", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'StoreEJByDate'.
        /// </summary>
        /// <remarks>
        /// Store Electronic Journal Report from report from date to date to External USB Flash memory, External SD card.
        /// </remarks>
        public void StoreEJByDate(OptionReportStorage optionReportStorage, DateTime startRepFromDate, DateTime endRepFromDate)
        {
            // Storage counterpart of ReadEJByDate. The 'D' selector and ddMMyy dates are the same,
            // and the options are the same as StoreEJ. Passing the JSON variant changes the file
            // format, not the date range.
            this.Do("StoreEJByDate", new Object[] {
                "OptionReportStorage", optionReportStorage,
                "StartRepFromDate", startRepFromDate,
                "EndRepFromDate", endRepFromDate,
                });
        }

        /// <summary>
        /// Interface method to FP command 'DisplayTextLines1and2'.
        /// </summary>
        /// <remarks>
        /// Shows a 16-symbols text in the first line and last 16-symbols text in the second line of the external display lines.
        /// </remarks>
        public void DisplayTextLines1and2(String text)
        {
            // Defined as up to 32 characters. Per the defs, the first 16 fill the upper line and
            // the rest the lower line.
            this.Do("DisplayTextLines1and2", new Object[] {
                "Text", text,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadDateTime'.
        /// </summary>
        /// <remarks>
        /// Provides information about the current date and time.
        /// </remarks>
        /// DateTime parameter in format: DD-MM-YY [Space] hh:mm
        public DateTime ReadDateTime()
        {
            // The response format is dd-MM-yyyy HH:mm with a four-digit year and minute precision,
            // unlike SetDateTime's two-digit year.
            return this.CreateRes<DateTime>(this.Do("ReadDateTime", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'CancelReceipt'.
        /// </summary>
        /// <remarks>
        /// Available only if the receipt is not closed. Cancel all sales in the receipt and close it .
        /// </remarks>
        public void CancelReceipt()
        {
            // Valid only while a receipt is open. It voids every sale in it and closes it without
            // a fiscal result.
            this.Do("CancelReceipt", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'Read_IdleTimeout'.
        /// </summary>
        /// <remarks>
        /// Provides information about device's idle timeout. This timeout is seconds in which the connection will be closed when there is an inactivity. This information is available if the device has LAN or WiFi. Maximal value - 7200, minimal value 1. 0 is for never close the connection.
        /// </remarks>
        /// 4 symbols for password in format ####
        public Decimal Read_IdleTimeout()
        {
            // Parsed with format 0000, in seconds. 0 means the connection never closes; otherwise
            // the range is 1 to 7200. Available only on devices with LAN or WiFi.
            return this.CreateRes<Decimal>(this.Do("Read_IdleTimeout", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadInvoice_Threshold'.
        /// </summary>
        /// <remarks>
        /// Read invoice threshold count
        /// </remarks>
        /// Up to 5 symbols for value
        public Decimal ReadInvoice_Threshold()
        {
            // Value is 1 to 5 digits, written by SetInvoice_ThresholdCount under the same 'S;I'
            // selector.
            return this.CreateRes<Decimal>(this.Do("ReadInvoice_Threshold", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadTimeThreshold_Minutes'.
        /// </summary>
        /// <remarks>
        /// Read time threshold minutes
        /// </remarks>
        /// Up to 5 symbols for value
        public Decimal ReadTimeThreshold_Minutes()
        {
            // Value is 1 to 5 digits, written by SetTime_ThresholdMinutes under 'S;T'.
            return this.CreateRes<Decimal>(this.Do("ReadTimeThreshold_Minutes", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadHTTPS_Server'.
        /// </summary>
        /// <remarks>
        /// Providing information about server HTTPS address.
        /// </remarks>
        public HTTPS_ServerRes ReadHTTPS_Server()
        {
            // The response echoes the request selector 'R;S;H' before the length and address
            // fields.
            return this.CreateRes<HTTPS_ServerRes>(this.Do("ReadHTTPS_Server", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'SetDeviceTCP_MACAddress'.
        /// </summary>
        /// <remarks>
        /// Program device's MAC address . To apply use - SaveNetworkSettings()
        /// </remarks>
        /// <param name="mACAddress">12 symbols for the MAC address</param>
        public void SetDeviceTCP_MACAddress(String mACAddress)
        {
            // 12 characters, with no separators allowed by the field width. Applied by
            // SaveNetworkSettings.
            this.Do("SetDeviceTCP_MACAddress", new Object[] {
                "MACAddress", mACAddress,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadGPRS_APN'.
        /// </summary>
        /// <remarks>
        /// Provides information about device's GRPS APN.
        /// </remarks>
        /// Up to 3 symbols for the APN length
        /// (APN) Up to 100 symbols for the device's GPRS APN
        public GPRS_APNRes ReadGPRS_APN()
        {
            // The response carries a length (1 to 3 digits) and an APN of up to 100 characters.
            return this.CreateRes<GPRS_APNRes>(this.Do("ReadGPRS_APN", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadGPRS_Username'.
        /// </summary>
        /// <remarks>
        /// Providing information about device's GPRS user name.
        /// </remarks>
        /// Up to 3 symbols for the GPRS username length
        /// Up to 100 symbols for the device's GPRS username
        public GPRS_UsernameRes ReadGPRS_Username()
        {
            // The response carries a length and a username of up to 100 characters. The layout
            // matches the APN read, with selector 'U'.
            return this.CreateRes<GPRS_UsernameRes>(this.Do("ReadGPRS_Username", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'SaveNetworkSettings'.
        /// </summary>
        /// <remarks>
        /// After every change on Idle timeout, LAN/WiFi/GPRS usage, LAN/WiFi/TCP/GPRS password or TCP auto start networks settings this Save command needs to be execute.
        /// </remarks>
        public void SaveNetworkSettings()
        {
            // Sends 'P;A'. The P-prefixed network setters only stage their values; none of them
            // take effect until this runs.
            this.Do("SaveNetworkSettings", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadDeviceTCP_Addresses'.
        /// </summary>
        /// <remarks>
        /// Provides information about device's network IP address, subnet mask, gateway address, DNS address.
        /// </remarks>
        /// <param name="optionAddressType">1 symbol with value: 
        ///  - '2' - IP address 
        ///  - '3' - Subnet Mask 
        ///  - '4' - Gateway address 
        ///  - '5' - DNS address</param>
        /// (Address type) 1 symbol with value: 
        ///  - '2' - IP address 
        ///  - '3' - Subnet Mask 
        ///  - '4' - Gateway address 
        ///  - '5' - DNS address
        /// 15 symbols for the device's addresses
        public DeviceTCP_AddressesRes ReadDeviceTCP_Addresses(OptionAddressType optionAddressType)
        {
            // One address type per call. The response echoes the requested type before the
            // 15-character address.
            return this.CreateRes<DeviceTCP_AddressesRes>(this.Do("ReadDeviceTCP_Addresses", new Object[] {
                "OptionAddressType", optionAddressType,
                }));
        }

        /// <summary>
        /// Interface method to FP command 'DirectCommand'.
        /// </summary>
        /// <remarks>
        /// Executes the direct command .
        /// </remarks>
        /// <param name="input">Raw request to FP</param>
        /// FP raw response
        public String DirectCommand(String input)
        {
            // Input and output are each limited to 200 characters. The string is passed through
            // without the argument framing the other commands get from defs.
            return this.CreateRes<String>(this.Do("DirectCommand", new Object[] {
                "Input", input,
                }));
        }

        /// <summary>
        /// Interface method to FP command 'SetWiFi_NetworkName'.
        /// </summary>
        /// <remarks>
        /// Program device's TCP WiFi network name where it will be connected. To apply use -SaveNetworkSettings()
        /// </remarks>
        /// <param name="wiFiNameLength">Up to 3 symbols for the WiFi network name len</param>
        /// <param name="wiFiNetworkName">Up to 100 symbols for the device's WiFi ssid network name</param>
        public void SetWiFi_NetworkName(Decimal wiFiNameLength, String wiFiNetworkName)
        {
            // The caller supplies the length and the name separately, and nothing here checks that
            // they agree. Example: a 6-character name is sent with length 6. Apply with
            // SaveNetworkSettings.
            this.Do("SetWiFi_NetworkName", new Object[] {
                "WiFiNameLength", wiFiNameLength,
                "WiFiNetworkName", wiFiNetworkName,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadDiagnostics'.
        /// </summary>
        /// <remarks>
        /// Provides information about documents sending functions .
        /// </remarks>
        /// 1 symbol for device type: 
        ///  - '1' - A Type 
        ///  - '2' - B Type
        /// 10 symbols for current SD index position of last sent receipt
        /// 19 symbols for number of last invoice according the CU
        /// 6 symbols for last invoice date in the DDMMYY format
        /// 6 symbols for last sent EOD in the DDMMYY format
        /// 4 symbold for number of invoices sent for the current day
        public DiagnosticsRes ReadDiagnostics()
        {
            // Every field except the device type is returned as text. The dates are DDMMYY strings
            // and are not parsed into DateTime values.
            return this.CreateRes<DiagnosticsRes>(this.Do("ReadDiagnostics", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'DisplayTextLine1'.
        /// </summary>
        /// <remarks>
        /// Shows a 20-symbols text in the upper external display line.
        /// </remarks>
        public void DisplayTextLine1(String text)
        {
            // The definition limits the text to 16 characters.
            this.Do("DisplayTextLine1", new Object[] {
                "Text", text,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadVATrates'.
        /// </summary>
        /// <remarks>
        /// Provides information about the current VAT rates (the last value stored in FM).
        /// </remarks>
        /// (VAT rate A) Up to 7 symbols for VATrates of VAT class A in format ##.##%
        /// (VAT rate B) Up to 7 symbols for VATrates of VAT class B in format ##.##%
        /// (VAT rate C) Up to 7 symbols for VATrates of VAT class C in format ##.##%
        /// (VAT rate D) Up to 7 symbols for VATrates of VAT class D in format ##.##%
        /// (VAT rate E) Up to 7 symbols for VATrates of VAT class E in format ##.##%
        public VATratesRes ReadVATrates()
        {
            // Each rate is parsed from format 00.00% in up to 7 characters. Example: "16.00%" for
            // 16. Per the defs, these are the last values stored in fiscal memory.
            return this.CreateRes<VATratesRes>(this.Do("ReadVATrates", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'OpenDebitNoteWithFreeCustomerData'.
        /// </summary>
        /// <remarks>
        /// Opens a fiscal invoice debit note receipt assigned to the specified operator number and operator password with free info for customer data. The Invoice receipt can be issued only if the invoice range (start and end numbers) is set.
        /// </remarks>
        /// <param name="companyName">30 symbols for Invoice company name</param>
        /// <param name="clientPINnum">14 symbols for client PIN number</param>
        /// <param name="headQuarters">30 symbols for customer headquarters</param>
        /// <param name="address">30 symbols for Address</param>
        /// <param name="postalCodeAndCity">30 symbols for postal code and city</param>
        /// <param name="exemptionNum">30 symbols for exemption number</param>
        /// <param name="relatedInvoiceNum">19 symbols for the related invoice number in format 
        /// ###################</param>
        /// <param name="traderSystemInvNum">15 symbols for trader system invoice number</param>
        public void OpenDebitNoteWithFreeCustomerData(String companyName, String clientPINnum, String headQuarters, String address, String postalCodeAndCity, String exemptionNum, String relatedInvoiceNum, String traderSystemInvNum)
        {
            // Same wire layout as the credit note opener, with hardcoded type '@'. Swapping the
            // two methods' defs would silently issue the opposite document.
            this.Do("OpenDebitNoteWithFreeCustomerData", new Object[] {
                "CompanyName", companyName,
                "ClientPINnum", clientPINnum,
                "HeadQuarters", headQuarters,
                "Address", address,
                "PostalCodeAndCity", postalCodeAndCity,
                "ExemptionNum", exemptionNum,
                "RelatedInvoiceNum", relatedInvoiceNum,
                "TraderSystemInvNum", traderSystemInvNum,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadLastAndTotalReceiptNum'.
        /// </summary>
        /// <remarks>
        /// Provides information about the number of the last issued receipt.
        /// </remarks>
        /// 19 symbols for the last number of invoice according the middleware, CU, 
        /// internal invoice counter
        /// 7 symbols for last receipt number in format #######
        public LastAndTotalReceiptNumRes ReadLastAndTotalReceiptNum()
        {
            // The 19-character CU invoice number is text. The receipt number is a 7-digit
            // zero-padded decimal.
            return this.CreateRes<LastAndTotalReceiptNumRes>(this.Do("ReadLastAndTotalReceiptNum", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ClearDisplay'.
        /// </summary>
        /// <remarks>
        /// Clears the external display.
        /// </remarks>
        public void ClearDisplay()
        {
            // Command byte 0x24 with no arguments.
            this.Do("ClearDisplay", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetDHCP_Enabled'.
        /// </summary>
        /// <remarks>
        /// Program device's TCP network DHCP enabled or disabled. To apply use -SaveNetworkSettings()
        /// </remarks>
        /// <param name="optionDHCPEnabled">1 symbol with value: 
        ///  - '0' - Disabled 
        ///  - '1' - Enabled</param>
        public void SetDHCP_Enabled(OptionDHCPEnabled optionDHCPEnabled)
        {
            // Selector 'P;T;1' followed by '0' or '1'. Staged until SaveNetworkSettings.
            this.Do("SetDHCP_Enabled", new Object[] {
                "OptionDHCPEnabled", optionDHCPEnabled,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetGPRS_APN'.
        /// </summary>
        /// <remarks>
        /// Program device's GPRS APN. To apply use -SaveNetworkSettings()
        /// </remarks>
        /// <param name="gprsAPNlength">Up to 3 symbols for the APN len</param>
        /// <param name="aPN">Up to 100 symbols for the device's GPRS APN</param>
        public void SetGPRS_APN(Decimal gprsAPNlength, String aPN)
        {
            // The key is lowercase "gprsAPNlength" because the Arg Name in defs is lowercase.
            // Capitalising it to match the other length keys would stop it matching the
            // definition.
            this.Do("SetGPRS_APN", new Object[] {
                "gprsAPNlength", gprsAPNlength,
                "APN", aPN,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadGPRS_AuthenticationType'.
        /// </summary>
        /// <remarks>
        /// Read GPRS APN authentication type
        /// </remarks>
        public OptionAuthenticationType ReadGPRS_AuthenticationType()
        {
            // Reads the 'G;N' value written by SetGPRS_AuthenticationType.
            return this.CreateRes<OptionAuthenticationType>(this.Do("ReadGPRS_AuthenticationType", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'SetSerialNum'.
        /// </summary>
        /// <remarks>
        /// Stores the Manufacturing number into the operative memory.
        /// </remarks>
        /// <param name="password">6-symbols string</param>
        /// <param name="serialNum">20 symbols Manufacturing number</param>
        public void SetSerialNum(String password, String serialNum)
        {
            // Command byte 0x40. Writes the 20-character manufacturing number after a 6-character
            // password.
            this.Do("SetSerialNum", new Object[] {
                "Password", password,
                "SerialNum", serialNum,
                });
        }

        /// <summary>
        /// Interface method to FP command 'RawRead'.
        /// </summary>
        /// <remarks>
        ///  Reads raw bytes from FP.
        /// </remarks>
        /// <param name="count">How many bytes to read if EndChar is not specified</param>
        /// <param name="endChar">The character marking the end of the data. If present Count parameter is ignored.</param>
        /// FP raw response in BASE64 encoded string
        public byte[] RawRead(Decimal count, String endChar)
        {
            // When EndChar is given, Count is ignored. The response is Base64 of up to 100000
            // characters, decoded into the returned bytes.
            return this.CreateRes<byte[]>(this.Do("RawRead", new Object[] {
                "Count", count,
                "EndChar", endChar,
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ScanAndPrintWifiNetworks'.
        /// </summary>
        /// <remarks>
        /// Scan and print available wifi networks
        /// </remarks>
        public void ScanAndPrintWifiNetworks()
        {
            // Same request bytes as ScanWiFiNetworks.
            this.Do("ScanAndPrintWifiNetworks", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadDHCP_Status'.
        /// </summary>
        /// <remarks>
        /// Provides information about device's DHCP status
        /// </remarks>
        /// (Status) 1 symbols for device's DHCP status 
        /// - '0' - Disabled 
        ///  - '1' - Enabled
        public OptionDHCPEnabled ReadDHCP_Status()
        {
            // Reads the same 'T;1' setting that SetDHCP_Enabled writes.
            return this.CreateRes<OptionDHCPEnabled>(this.Do("ReadDHCP_Status", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'DisplayDateTime'.
        /// </summary>
        /// <remarks>
        /// Shows the current date and time on the external display.
        /// </remarks>
        public void DisplayDateTime()
        {
            // Command byte 0x28. Shows the device's own clock, not the host's.
            this.Do("DisplayDateTime", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetTCP_AutoStart'.
        /// </summary>
        /// <remarks>
        /// Program device's autostart TCP conection in sale/line mode. To apply use -SaveNetworkSettings()
        /// </remarks>
        /// <param name="optionTCPAutoStart">1 symbol with value: 
        ///  - '0' - No 
        ///  - '1' - Yes</param>
        public void SetTCP_AutoStart(OptionTCPAutoStart optionTCPAutoStart)
        {
            // Selector 'P;Z;2'. Controls whether TCP starts on entering sale/line mode. Staged
            // until SaveNetworkSettings.
            this.Do("SetTCP_AutoStart", new Object[] {
                "OptionTCPAutoStart", optionTCPAutoStart,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetTCP_ActiveModule'.
        /// </summary>
        /// <remarks>
        /// Selects the active communication module - LAN or WiFi. This option can be set only if the device has both modules at the same time. To apply use - SaveNetworkSettings()
        /// </remarks>
        /// <param name="optionUsedModule">1 symbol with value: 
        ///  - '1' - LAN module 
        ///  - '2' - WiFi module</param>
        public void SetTCP_ActiveModule(OptionUsedModule optionUsedModule)
        {
            // Valid only when the device has both LAN and WiFi fitted. The defs append a trailing
            // ';' after the module digit. Staged until SaveNetworkSettings.
            this.Do("SetTCP_ActiveModule", new Object[] {
                "OptionUsedModule", optionUsedModule,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadTCP_UsedModule'.
        /// </summary>
        /// <remarks>
        /// Provides information about which module the device is in use: LAN or WiFi module. This information can be provided if the device has mounted both modules.
        /// </remarks>
        public OptionUsedModule ReadTCP_UsedModule()
        {
            // Meaningful only on devices with both modules fitted.
            return this.CreateRes<OptionUsedModule>(this.Do("ReadTCP_UsedModule", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadTCP_MACAddress'.
        /// </summary>
        /// <remarks>
        /// Provides information about device's MAC address.
        /// </remarks>
        /// 12 symbols for the device's MAC address
        public String ReadTCP_MACAddress()
        {
            // Returns the 12-character MAC written by SetDeviceTCP_MACAddress; both use selector
            // '6' under 'T'.
            return this.CreateRes<String>(this.Do("ReadTCP_MACAddress", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'CloseReceipt'.
        /// </summary>
        /// <remarks>
        /// Closes the opened fiscal receipt and returns receipt info.
        /// </remarks>
        /// 19 symbols for CU invoice number
        /// 128 symbols for QR code
        public CloseReceiptRes CloseReceipt()
        {
            // Returns the CU invoice number (19 characters) and the QR code text (up to 128
            // characters). Both come from the same response and should be stored together, because
            // there is no read-back command for the QR text here.
            return this.CreateRes<CloseReceiptRes>(this.Do("CloseReceipt", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'OpenCreditNoteWithFreeCustomerData'.
        /// </summary>
        /// <remarks>
        /// Opens a fiscal invoice credit note receipt assigned to the specified operator number and operator password with free info for customer data. The Invoice receipt can be issued only if the invoice range (start and end numbers) is set.
        /// </remarks>
        /// <param name="companyName">30 symbols for Invoice company name</param>
        /// <param name="clientPINnum">14 symbols for client PIN number</param>
        /// <param name="headQuarters">30 symbols for customer headquarters</param>
        /// <param name="address">30 symbols for Address</param>
        /// <param name="postalCodeAndCity">30 symbols for postal code and city</param>
        /// <param name="exemptionNum">30 symbols for exemption number</param>
        /// <param name="relatedInvoiceNum">19 symbols for the related invoice number in format 
        /// ###################</param>
        /// <param name="traderSystemInvNum">15 symbols for trader system invoice number</param>
        public void OpenCreditNoteWithFreeCustomerData(String companyName, String clientPINnum, String headQuarters, String address, String postalCodeAndCity, String exemptionNum, String relatedInvoiceNum, String traderSystemInvNum)
        {
            // Differs from OpenDebitNoteWithFreeCustomerData only in the hardcoded type character:
            // 'A' here, '@' there. Both carry RelatedInvoiceNum, 19 characters, naming the invoice
            // being corrected.
            this.Do("OpenCreditNoteWithFreeCustomerData", new Object[] {
                "CompanyName", companyName,
                "ClientPINnum", clientPINnum,
                "HeadQuarters", headQuarters,
                "Address", address,
                "PostalCodeAndCity", postalCodeAndCity,
                "ExemptionNum", exemptionNum,
                "RelatedInvoiceNum", relatedInvoiceNum,
                "TraderSystemInvNum", traderSystemInvNum,
                });
        }

        /// <summary>
        /// Interface method to FP command 'DisplayTextLine2'.
        /// </summary>
        /// <remarks>
        /// Shows a 16-symbols text in the lower external display line.
        /// </remarks>
        public void DisplayTextLine2(String text)
        {
            // Up to 16 characters for the lower line.
            this.Do("DisplayTextLine2", new Object[] {
                "Text", text,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetWiFi_Password'.
        /// </summary>
        /// <remarks>
        /// Program device's TCP WiFi password where it will be connected. To apply use -SaveNetworkSettings()
        /// </remarks>
        /// <param name="passLength">Up to 3 symbols for the WiFi password len</param>
        /// <param name="password">Up to 100 symbols for the device's WiFi password</param>
        public void SetWiFi_Password(Decimal passLength, String password)
        {
            // Length and password are passed separately and must agree; the password is limited to
            // 100 characters. Staged until SaveNetworkSettings.
            this.Do("SetWiFi_Password", new Object[] {
                "PassLength", passLength,
                "Password", password,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadInfoFromLastServerCommunication'.
        /// </summary>
        /// <remarks>
        /// Provide information from the last communication with the server.
        /// </remarks>
        /// <param name="optionServerResponse">1 symbol with value 
        /// - 'R' - At send receipt 
        /// - 'Z' - At send EOD</param>
        /// <param name="optionTransactionType">1 symbol with value 
        /// - 'c' - Error Code 
        /// - 'm' - Error Message 
        /// - 's' - Status 
        /// - 'e' - Exception Message</param>
        public InfoFromLastServerCommunicationRes ReadInfoFromLastServerCommunication(OptionServerResponse optionServerResponse, OptionTransactionType optionTransactionType)
        {
            // The request and response both carry the two selector characters, and the message is
            // 0 to 200 characters. 'R' or 'Z' selects the receipt or end-of-day transfer. 'c',
            // 'm', 's' or 'e' selects code, message, status or exception text.
            return this.CreateRes<InfoFromLastServerCommunicationRes>(this.Do("ReadInfoFromLastServerCommunication", new Object[] {
                "OptionServerResponse", optionServerResponse,
                "OptionTransactionType", optionTransactionType,
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ConfirmFiscalization'.
        /// </summary>
        /// <remarks>
        /// Confirm PIN number.
        /// </remarks>
        /// <param name="password">6-symbols string</param>
        public void ConfirmFiscalization(String password)
        {
            // Shares command byte 0x41 with SetPINnumber. The hardcoded '2' after the password
            // selects confirmation, and '1' selects storing the PIN. Run SetPINnumber before this
            // one.
            this.Do("ConfirmFiscalization", new Object[] {
                "Password", password,
                });
        }

        /// <summary>
        /// Interface method to FP command 'StoreEJ'.
        /// </summary>
        /// <remarks>
        /// Store whole Electronic Journal report to External USB Flash memory, External SD card.
        /// </remarks>
        public void StoreEJ(OptionReportStorage optionReportStorage)
        {
            // Same command byte and '*' whole-journal suffix as ReadEJ, but the option set is
            // storage only: 'J2'/'Jx' for USB Flash and 'J4'/'JX' for SD card. The lowercase and
            // uppercase X variants select JSON output, so the case matters.
            this.Do("StoreEJ", new Object[] {
                "OptionReportStorage", optionReportStorage,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadDeviceModuleSupportByFirmware'.
        /// </summary>
        /// <remarks>
        /// FlagsModule is a char with bits representing modules supported by the firmware
        /// </remarks>
        /// 1 symbol for LAN suppor 
        /// - '0' - No 
        ///  - '1' - Yes
        /// 1 symbol for WiFi support 
        /// - '0' - No 
        ///  - '1' - Yes
        /// 1 symbol for GPRS support 
        /// - '0' - No 
        ///  - '1' - Yes 
        /// BT (Bluetooth) 1 symbol for Bluetooth support 
        /// - '0' - No 
        ///  - '1' - Yes
        /// (Bluetooth) 1 symbol for Bluetooth support 
        /// - '0' - No 
        ///  - '1' - Yes
        public DeviceModuleSupportByFirmwareRes ReadDeviceModuleSupportByFirmware()
        {
            // Selector 'D;S' reports modules supported by the firmware. ReadDeviceModuleSupport
            // uses 'D;D' for modules present in the device. Each flag is '0' or '1'.
            return this.CreateRes<DeviceModuleSupportByFirmwareRes>(this.Do("ReadDeviceModuleSupportByFirmware", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadWiFi_Password'.
        /// </summary>
        /// <remarks>
        /// Providing information about WiFi password where the device is connected.
        /// </remarks>
        /// Up to 3 symbols for the WiFi password length
        /// Up to 100 symbols for the device's WiFi password
        public WiFi_PasswordRes ReadWiFi_Password()
        {
            // The response carries a length and the WiFi password, up to 100 characters.
            return this.CreateRes<WiFi_PasswordRes>(this.Do("ReadWiFi_Password", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadNTP_Address'.
        /// </summary>
        /// <remarks>
        /// Provides information about device's NTP address.
        /// </remarks>
        /// Up to 3 symbols for the address length
        /// (NTP Address)50 symbols for the device's NTP address
        public NTP_AddressRes ReadNTP_Address()
        {
            // The response carries a length and an NTP address of up to 50 characters.
            return this.CreateRes<NTP_AddressRes>(this.Do("ReadNTP_Address", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadDailyAmountsByVAT'.
        /// </summary>
        /// <remarks>
        /// Provides information about the accumulated amounts and refunded amounts by VAT class in case that CU regularly informs about the Z report(7C)
        /// </remarks>
        /// Up to 13 symbols for the amount accumulated in the VAT group A
        /// Up to 13 symbols for the amount accumulated in the VAT group B
        /// Up to 13 symbols for the amount accumulated in the VAT group C
        /// Up to 13 symbols for the amount accumulated in the VAT group D
        /// Up to 13 symbols for the amount accumulated in the VAT group E
        /// Up to 13 symbols for the turnover amount for VATs A, B, C, D
        /// Up to 13 symbols for the refund amount accumulated in the VAT group A
        /// Up to 13 symbols for the refund amount accumulated in the VAT group B
        /// Up to 13 symbols for the refund amount accumulated in the VAT group C
        /// Up to 13 symbols for the refund amount accumulated in the VAT group D
        /// Up to 13 symbols for the refund amount accumulated in the VAT group E
        /// Up to 13 symbols for the refund turnover amount for VATs A, B, C, D
        public DailyAmountsByVATRes ReadDailyAmountsByVAT()
        {
            // Twelve ';'-separated amounts: five sales per class A to E, a turnover figure, five
            // refunds, and a refund turnover figure. Each is up to 13 characters. Field order
            // matches property order.
            return this.CreateRes<DailyAmountsByVATRes>(this.Do("ReadDailyAmountsByVAT", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadTotalMessagesCount'.
        /// </summary>
        /// <remarks>
        /// Reads all messages from log
        /// </remarks>
        /// 3 symbols for the messages count
        public String ReadTotalMessagesCount()
        {
            // The count is returned as a 3-character string, not a number.
            return this.CreateRes<String>(this.Do("ReadTotalMessagesCount", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'SetInvoice_ThresholdCount'.
        /// </summary>
        /// <remarks>
        /// Programs invoice threshold count
        /// </remarks>
        /// <param name="value">Up to 5 symbols for value</param>
        public void SetInvoice_ThresholdCount(Decimal value)
        {
            // Up to 5 digits, so at most 99999.
            this.Do("SetInvoice_ThresholdCount", new Object[] {
                "Value", value,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetServer_UsedComModule'.
        /// </summary>
        /// <remarks>
        /// Program device used to talk with the server . To apply use - SaveNetworkSettings()
        /// </remarks>
        /// <param name="optionModule">1 symbol with value: 
        ///  - '0' - GSM 
        ///  - '1' - LAN/WiFi</param>
        public void SetServer_UsedComModule(OptionModule optionModule)
        {
            // '0' selects GSM and '1' selects LAN/WiFi for server traffic. Staged until
            // SaveNetworkSettings.
            this.Do("SetServer_UsedComModule", new Object[] {
                "OptionModule", optionModule,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetTCP_Password'.
        /// </summary>
        /// <remarks>
        /// Program device's TCP password. To apply use - SaveNetworkSettings()
        /// </remarks>
        /// <param name="passLength">Up to 3 symbols for the password len</param>
        /// <param name="password">Up to 100 symbols for the TCP password</param>
        public void SetTCP_Password(Decimal passLength, String password)
        {
            // Selector 'P;Z;1', the same code that ReadTCP_Password reads back with 'R'. Length
            // and password must agree. Staged until SaveNetworkSettings.
            this.Do("SetTCP_Password", new Object[] {
                "PassLength", passLength,
                "Password", password,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetGPRS_AuthenticationType'.
        /// </summary>
        /// <remarks>
        /// Programs GPRS APN authentication type
        /// </remarks>
        /// <param name="optionAuthenticationType">1 symbol with value: 
        ///  - '0' - None 
        ///  - '1' - PAP 
        ///  - '2' - CHAP 
        ///  - '3' - PAP or CHAP</param>
        public void SetGPRS_AuthenticationType(OptionAuthenticationType optionAuthenticationType)
        {
            // '0' none, '1' PAP, '2' CHAP, '3' PAP or CHAP.
            this.Do("SetGPRS_AuthenticationType", new Object[] {
                "OptionAuthenticationType", optionAuthenticationType,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadCurrentReceiptInfo'.
        /// </summary>
        /// <remarks>
        /// Read the current status of the receipt.
        /// </remarks>
        /// 1 symbol with value: 
        ///  - '0' - No 
        ///  - '1' - Yes
        /// 3 symbols for number of sales
        /// Up to 11 symbols for subtotal by VAT group A
        /// Up to 11 symbols for subtotal by VAT group B
        /// Up to 11 symbols for subtotal by VAT group C
        /// Up to 11 symbols for subtotal by VAT group D
        /// Up to 11 symbols for subtotal by VAT group E
        /// (Format) 1 symbol with value: 
        ///  - '1' - Detailed 
        ///  - '0' - Brief
        /// 1 symbol with value: 
        ///  - '1' - invoice (client) receipt 
        ///  - '0' - standard receipt
        /// 1 symbol with value: 
        /// - '0' - No 
        /// - '1' - Yes
        /// Up to 11 symbols
        public CurrentReceiptInfoRes ReadCurrentReceiptInfo()
        {
            // Fields are ';'-separated. reserved1 to reserved4 are fixed '0' characters that must
            // be present for the later fields (format, client receipt, power-down flag) to line
            // up. Subtotals are up to 11 characters each for classes A to E.
            return this.CreateRes<CurrentReceiptInfoRes>(this.Do("ReadCurrentReceiptInfo", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadEJ'.
        /// </summary>
        /// <remarks>
        /// Read whole Electronic Journal report from beginning to the end.
        /// </remarks>
        public void ReadEJ(OptionReadEJStorage optionReadEJStorage)
        {
            // Shares 0x7C with StoreEJ, DailyReport and the invoice copy command. The '*' suffix
            // selects the whole journal, and the options here are only 'J0' (to PC) and 'JY' (to
            // PC, JSON). The response is defined as ACK with ACK_PLUS, so no fields are parsed and
            // the method returns nothing.
            this.Do("ReadEJ", new Object[] {
                "OptionReadEJStorage", optionReadEJStorage,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ScanWiFiNetworks'.
        /// </summary>
        /// <remarks>
        /// The device scan out the list of available WiFi networks.
        /// </remarks>
        public void ScanWiFiNetworks()
        {
            // Sends 'R;W;S', the same bytes as ScanAndPrintWifiNetworks. Nothing is returned to
            // the caller.
            this.Do("ScanWiFiNetworks", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetDeviceTCP_Addresses'.
        /// </summary>
        /// <remarks>
        /// Program device's network IP address, subnet mask, gateway address, DNS address. To apply use -SaveNetworkSettings()
        /// </remarks>
        /// <param name="optionAddressType">1 symbol with value: 
        ///  - '2' - IP address 
        ///  - '3' - Subnet Mask 
        ///  - '4' - Gateway address 
        ///  - '5' - DNS address</param>
        /// <param name="deviceAddress">15 symbols for the selected address</param>
        public void SetDeviceTCP_Addresses(OptionAddressType optionAddressType, String deviceAddress)
        {
            // The address type option picks which of IP ('2'), mask ('3'), gateway ('4') or DNS
            // ('5') is written. Each value is up to 15 characters, enough for dotted IPv4. Call
            // once per type, then SaveNetworkSettings.
            this.Do("SetDeviceTCP_Addresses", new Object[] {
                "OptionAddressType", optionAddressType,
                "DeviceAddress", deviceAddress,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadStatus'.
        /// </summary>
        /// <remarks>
        /// Provides detailed 6-byte information about the current status of the CU.
        /// </remarks>
        public StatusRes ReadStatus()
        {
            // The response is 6 raw status bytes. Each flag is a single bit addressed by byte and
            // bit in the defs (for example, Opened_Fiscal_Receipt is byte 2, bit 1). Moving a Res
            // entry changes which bit a flag reads.
            return this.CreateRes<StatusRes>(this.Do("ReadStatus", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'OpenReceipt'.
        /// </summary>
        /// <remarks>
        /// Opens a fiscal receipt assigned to the specified operator number and operator password, parameters for receipt format and VAT type.
        /// </remarks>
        /// <param name="optionReceiptFormat">1 symbol with value: 
        ///  - '1' - Detailed 
        ///  - '0' - Brief</param>
        /// <param name="traderSystemInvNum">15 symbols for trader system invoice number</param>
        public void OpenReceipt(OptionReceiptFormat optionReceiptFormat, String traderSystemInvNum)
        {
            // Shares command byte 0x30 with the invoice, credit note and debit note openers. This
            // form is selected by the hardcoded ReceiptType '0' after the format option. Only one
            // receipt can be open; close it with CloseReceipt or abandon it with CancelReceipt.
            this.Do("OpenReceipt", new Object[] {
                "OptionReceiptFormat", optionReceiptFormat,
                "TraderSystemInvNum", traderSystemInvNum,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetDateTime'.
        /// </summary>
        /// <remarks>
        /// Sets the date and time and current values.
        /// </remarks>
        /// <param name="dateTime">Date Time parameter in format: DD-MM-YY HH:MM</param>
        public void SetDateTime(DateTime dateTime)
        {
            // Sent as dd-MM-yy HH:mm, so seconds are dropped and the year is reduced to two
            // digits.
            this.Do("SetDateTime", new Object[] {
                "DateTime", dateTime,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SellPLUfromExtDB'.
        /// </summary>
        /// <remarks>
        /// Register the sell (for correction use minus sign in the price field) of article with specified name, price, quantity, VAT class and/or discount/addition on the transaction.
        /// </remarks>
        /// <param name="namePLU">36 symbols for article's name</param>
        /// <param name="optionVATClass">1 symbol for article's VAT class with optional values:" 
        ///  - 'A' - VAT Class A 
        ///  - 'B' - VAT Class B 
        ///  - 'C' - VAT Class C 
        ///  - 'D' - VAT Class D 
        ///  - 'E' - VAT Class E</param>
        /// <param name="price">Up to 10 symbols for article's price</param>
        /// <param name="measureUnit">3 symbols for measure unit</param>
        /// <param name="hSCode">10 symbols for HS Code in format XXXX.XX.XX</param>
        /// <param name="hSName">20 symbols for HS Name</param>
        /// <param name="vATGrRate">Up to 5 symbols for programmable VAT rate</param>
        /// <param name="quantity">1 to 10 symbols for quantity</param>
        /// <param name="discAddP">1 to 7 for percentage of discount/addition</param>
        public void SellPLUfromExtDB(String namePLU, OptionVATClass optionVATClass, Decimal price, String measureUnit, String hSCode, String hSName, Decimal vATGrRate, Decimal? quantity, Decimal? discAddP)
        {
            // Quantity and DiscAddP are optional in the definition (Compulsory false). When
            // present, the definition prefixes them with '*' and ',' respectively, so a null
            // leaves out both the value and its marker. A negative price records a correction.
            // Example: quantity 2 and a 10 percent discount add "*2" and ",10" after VATGrRate.
            this.Do("SellPLUfromExtDB", new Object[] {
                "NamePLU", namePLU,
                "OptionVATClass", optionVATClass,
                "Price", price,
                "MeasureUnit", measureUnit,
                "HSCode", hSCode,
                "HSName", hSName,
                "VATGrRate", vATGrRate,
                "Quantity", quantity,
                "DiscAddP", discAddP,
                });
        }

        /// <summary>
        /// Interface method to FP command 'StartGPRStest'.
        /// </summary>
        /// <remarks>
        /// Start GPRS test on the device the result
        /// </remarks>
        public void StartGPRStest()
        {
            // Selector 'R;G;T'. Nothing is returned.
            this.Do("StartGPRStest", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'OpenInvoiceWithFreeCustomerData'.
        /// </summary>
        /// <remarks>
        /// Opens a fiscal invoice receipt assigned to the specified operator number and operator password with free info for customer data. The Invoice receipt can be issued only if the invoice range (start and end numbers) is set.
        /// </remarks>
        /// <param name="companyName">30 symbols for Invoice company name</param>
        /// <param name="clientPINnum">14 symbols for client PIN number</param>
        /// <param name="headQuarters">30 symbols for customer headquarters</param>
        /// <param name="address">30 symbols for Address</param>
        /// <param name="postalCodeAndCity">30 symbols for postal code and city</param>
        /// <param name="exemptionNum">30 symbols for exemption number</param>
        /// <param name="traderSystemInvNum">15 symbols for trader system invoice number</param>
        public void OpenInvoiceWithFreeCustomerData(String companyName, String clientPINnum, String headQuarters, String address, String postalCodeAndCity, String exemptionNum, String traderSystemInvNum)
        {
            // Same command byte 0x30 as OpenReceipt, with hardcoded InvoiceType '1'. The defs text
            // states the invoice range (start and end numbers) must already be set on the device.
            // No related invoice number is sent, unlike the credit and debit note forms.
            this.Do("OpenInvoiceWithFreeCustomerData", new Object[] {
                "CompanyName", companyName,
                "ClientPINnum", clientPINnum,
                "HeadQuarters", headQuarters,
                "Address", address,
                "PostalCodeAndCity", postalCodeAndCity,
                "ExemptionNum", exemptionNum,
                "TraderSystemInvNum", traderSystemInvNum,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetGPRS_Password'.
        /// </summary>
        /// <remarks>
        /// Program device's GPRS password. To apply use - SaveNetworkSettings()
        /// </remarks>
        /// <param name="passLength">Up to 3 symbols for the GPRS password len</param>
        /// <param name="password">Up to 100 symbols for the device's GPRS password</param>
        public void SetGPRS_Password(Decimal passLength, String password)
        {
            // Selector 'P;G;P'. Length and password must agree, up to 100 characters. Staged until
            // SaveNetworkSettings.
            this.Do("SetGPRS_Password", new Object[] {
                "PassLength", passLength,
                "Password", password,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SoftwareReset'.
        /// </summary>
        /// <remarks>
        /// Restore default parameters of the device.
        /// </remarks>
        /// <param name="password">6-symbols string</param>
        public void SoftwareReset(String password)
        {
            // Command byte 0x3F. Restores default device parameters and is gated by the
            // 6-character password.
            this.Do("SoftwareReset", new Object[] {
                "Password", password,
                });
        }

        /// <summary>
        /// Interface method to FP command 'DailyReport'.
        /// </summary>
        /// <remarks>
        /// Provides information for the daily fiscal report  with zeroing and fiscal memory record, preceded by Electronic Journal report.
        /// </remarks>
        public void DailyReport()
        {
            // Command byte 0x7C with the single hardcoded argument 'Z'. Per the defs, this zeroes
            // the daily registers and writes a fiscal memory record after an Electronic Journal
            // report, so it is not a read-only call.
            this.Do("DailyReport", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadTCP_Password'.
        /// </summary>
        /// <remarks>
        /// Provides information about device's TCP password.
        /// </remarks>
        /// Up to 3 symbols for the password length
        /// (Password) Up to 100 symbols for the TCP password
        public TCP_PasswordRes ReadTCP_Password()
        {
            // The response carries a length and the TCP password, up to 100 characters.
            return this.CreateRes<TCP_PasswordRes>(this.Do("ReadTCP_Password", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ProgVATrates'.
        /// </summary>
        /// <remarks>
        /// Stores a block containing the values of the VAT rates into the CU
        /// </remarks>
        /// <param name="password">6-symbols string</param>
        /// <param name="vATrateA">Value of VAT rate A from 2 to 6 symbols with format ##.##</param>
        /// <param name="vATrateB">Value of VAT rate B from 2 to 6 symbols with format ##.##</param>
        /// <param name="vATrateC">Value of VAT rate C from 2 to 6 symbols with format ##.##</param>
        /// <param name="vATrateD">Value of VAT rate D from 2 to 6 symbols with format ##.##</param>
        /// <param name="vATrateE">Value of VAT rate E from 2 to 6 symbols with format ##.##</param>
        public void ProgVATrates(String password, Decimal vATrateA, Decimal vATrateB, Decimal vATrateC, Decimal vATrateD, Decimal vATrateE)
        {
            // Each rate is sent as format 00.00 in 1 to 6 characters. Example: 16 goes out as
            // "16.00". ReadVATrates returns the same values with a trailing '%'.
            this.Do("ProgVATrates", new Object[] {
                "Password", password,
                "VATrateA", vATrateA,
                "VATrateB", vATrateB,
                "VATrateC", vATrateC,
                "VATrateD", vATrateD,
                "VATrateE", vATrateE,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetDeviceNTP_Address'.
        /// </summary>
        /// <remarks>
        /// Program device's NTP address . To apply use - SaveNetworkSettings()
        /// </remarks>
        /// <param name="addressLen">Up to 3 symbols for the address length</param>
        /// <param name="nTPAddress">50 symbols for the device's NTP address</param>
        public void SetDeviceNTP_Address(Decimal addressLen, String nTPAddress)
        {
            // The length must describe the address, which is limited to 50 characters. Example: a
            // 12-character host name is sent with length 12. Staged until SaveNetworkSettings.
            this.Do("SetDeviceNTP_Address", new Object[] {
                "AddressLen", addressLen,
                "NTPAddress", nTPAddress,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadEJByDate'.
        /// </summary>
        /// <remarks>
        /// Read Electronic Journal Report initial date to report end date.
        /// </remarks>
        public void ReadEJByDate(OptionReadEJStorage optionReadEJStorage, DateTime startRepFromDate, DateTime endRepFromDate)
        {
            // As ReadEJ, but the hardcoded 'D' selects a date range. Both dates are written as
            // ddMMyy, so time of day is dropped and only years within a two-digit century can be
            // expressed.
            this.Do("ReadEJByDate", new Object[] {
                "OptionReadEJStorage", optionReadEJStorage,
                "StartRepFromDate", startRepFromDate,
                "EndRepFromDate", endRepFromDate,
                });
        }

        /// <summary>
        /// Interface method to FP command 'InfoLastReceiptDuplicate'.
        /// </summary>
        /// <remarks>
        /// Informs about the issued document
        /// </remarks>
        public void InfoLastReceiptDuplicate()
        {
            // Command byte 0x3A. There are no arguments and no parsed response.
            this.Do("InfoLastReceiptDuplicate", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetIdle_Timeout'.
        /// </summary>
        /// <remarks>
        /// Program device's idle timeout setting. Set timeout for closing the connection if there is an inactivity. Maximal value - 7200, minimal value 1. 0 is for never close the connection. This option can be used only if the device has LAN or WiFi. To apply use - SaveNetworkSettings()
        /// </remarks>
        /// <param name="idleTimeout">4 symbols for Idle timeout in format ####</param>
        public void SetIdle_Timeout(Decimal idleTimeout)
        {
            // Sent zero-padded to 4 digits. Example: 30 becomes "0030". Any value up to the 7200
            // maximum fits the 4-digit field. Takes effect only after SaveNetworkSettings.
            this.Do("SetIdle_Timeout", new Object[] {
                "IdleTimeout", idleTimeout,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadTCP_AutoStartStatus'.
        /// </summary>
        /// <remarks>
        /// Provides information about if the TCP connection autostart when the device enter in Line/Sale mode.
        /// </remarks>
        /// 1 symbol for TCP auto start option 
        /// - '0' - No 
        ///  - '1' - Yes
        public OptionTCPAutoStart ReadTCP_AutoStartStatus()
        {
            // Reads the 'Z;2' value written by SetTCP_AutoStart.
            return this.CreateRes<OptionTCPAutoStart>(this.Do("ReadTCP_AutoStartStatus", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadGPRS_Password'.
        /// </summary>
        /// <remarks>
        /// Provides information about device's GPRS password.
        /// </remarks>
        /// Up to 3 symbols for the GPRS password length
        /// Up to 100 symbols for the device's GPRS password
        public GPRS_PasswordRes ReadGPRS_Password()
        {
            // The response carries a length and a password of up to 100 characters.
            return this.CreateRes<GPRS_PasswordRes>(this.Do("ReadGPRS_Password", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadServer_UsedComModule'.
        /// </summary>
        /// <remarks>
        /// Read device communication usage with server
        /// </remarks>
        public OptionModule ReadServer_UsedComModule()
        {
            // Reads the 'S;E' value written by SetServer_UsedComModule.
            return this.CreateRes<OptionModule>(this.Do("ReadServer_UsedComModule", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadSpecificMessage'.
        /// </summary>
        /// <remarks>
        /// Reads specific message number
        /// </remarks>
        /// <param name="messageNum">2 symbols for total number of messages</param>
        /// 2 symbols for total number of messages
        public SpecificMessageRes ReadSpecificMessage(String messageNum)
        {
            // The message number is a 2-character string. The response adds a dd-MM-yyyy HH:mm
            // timestamp, a 1-character type, a 3-character code and up to 128 characters of text.
            return this.CreateRes<SpecificMessageRes>(this.Do("ReadSpecificMessage", new Object[] {
                "MessageNum", messageNum,
                }));
        }

        /// <summary>
        /// Interface method to FP command 'SetHTTPS_Address'.
        /// </summary>
        /// <remarks>
        /// Programs server HTTPS address.
        /// </remarks>
        /// <param name="paramLength">Up to 3 symbols for parameter length</param>
        /// <param name="address">50 symbols for address</param>
        public void SetHTTPS_Address(Decimal paramLength, String address)
        {
            // The length must describe the address, 50 characters at most. Unlike the other
            // network setters, the defs do not tie this one to SaveNetworkSettings.
            this.Do("SetHTTPS_Address", new Object[] {
                "ParamLength", paramLength,
                "Address", address,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetPINnumber'.
        /// </summary>
        /// <remarks>
        /// Stores PIN number in operative memory.
        /// </remarks>
        /// <param name="password">6-symbols string</param>
        /// <param name="pINnum">11 symbols for PIN registration number</param>
        public void SetPINnumber(String password, String pINnum)
        {
            // Command byte 0x41 with selector '1'. The PIN is 11 characters and the password is 6
            // characters.
            this.Do("SetPINnumber", new Object[] {
                "Password", password,
                "PINnum", pINnum,
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadOrStoreInvoiceCopy'.
        /// </summary>
        /// <remarks>
        /// Read/Store Invoice receipt copy to External USB Flash memory, External SD card.
        /// </remarks>
        /// <param name="optionInvoiceCopy">2 symbols for destination: 
        ///  - 'J0' - Reading  
        ///  - 'J2' - Storage in External USB Flash memory. 
        ///  - 'J4' - Storage in External SD card memory</param>
        /// <param name="cUInvoiceNum">10 symbols for Invoice receipt Number.</param>
        public void ReadOrStoreInvoiceCopy(OptionInvoiceCopy optionInvoiceCopy, String cUInvoiceNum)
        {
            // The 'I' selector after the option picks the invoice copy. 'J0' reads, 'J2' stores to
            // USB Flash, 'J4' stores to SD. The number field is defined as 10 characters, while
            // CloseReceipt returns a 19-character CU number. The response is ACK-only, so nothing
            // is returned.
            this.Do("ReadOrStoreInvoiceCopy", new Object[] {
                "OptionInvoiceCopy", optionInvoiceCopy,
                "CUInvoiceNum", cUInvoiceNum,
                });
        }

        /// <summary>
        /// Interface method to FP command 'StartLANtest'.
        /// </summary>
        /// <remarks>
        /// Start LAN test on the device the result
        /// </remarks>
        public void StartLANtest()
        {
            // Selector 'R;T;T'. Nothing is returned.
            this.Do("StartLANtest", new Object[] {
                });
        }

        /// <summary>
        /// Interface method to FP command 'ReadDeviceModuleSupport'.
        /// </summary>
        /// <remarks>
        /// FlagsModule is a char with bits representing modules supported by the device.
        /// </remarks>
        /// 1 symbol for LAN suppor 
        /// - '0' - No 
        ///  - '1' - Yes
        /// 1 symbol for WiFi support 
        /// - '0' - No 
        ///  - '1' - Yes
        /// 1 symbol for GPRS support 
        /// - '0' - No 
        ///  - '1' - Yes 
        /// BT (Bluetooth) 1 symbol for Bluetooth support 
        /// - '0' - No 
        ///  - '1' - Yes
        /// (Bluetooth) 1 symbol for Bluetooth support 
        /// - '0' - No 
        ///  - '1' - Yes
        public DeviceModuleSupportRes ReadDeviceModuleSupport()
        {
            // Selector 'D;D', the device counterpart of the firmware query.
            return this.CreateRes<DeviceModuleSupportRes>(this.Do("ReadDeviceModuleSupport", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadWiFi_NetworkName'.
        /// </summary>
        /// <remarks>
        /// Provides information about WiFi network name where the device is connected.
        /// </remarks>
        /// Up to 3 symbols for the WiFi name length
        /// (Name) Up to 100 symbols for the device's WiFi network name
        public WiFi_NetworkNameRes ReadWiFi_NetworkName()
        {
            // The response carries a length and the network name, up to 100 characters.
            return this.CreateRes<WiFi_NetworkNameRes>(this.Do("ReadWiFi_NetworkName", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'ReadVersion'.
        /// </summary>
        /// <remarks>
        /// Provides information about the device version.
        /// </remarks>
        /// Up to 30 symbols for Version name and Check sum
        public String ReadVersion()
        {
            // Up to 30 characters holding both the version name and the checksum.
            return this.CreateRes<String>(this.Do("ReadVersion", new Object[] {
                }));
        }

        /// <summary>
        /// Interface method to FP command 'RawWrite'.
        /// </summary>
        /// <remarks>
        ///  Writes raw bytes to FP 
        /// </remarks>
        /// <param name="bytes">The bytes in BASE64 ecoded string to be written to FP</param>
        public void RawWrite(byte[] bytes)
        {
            // Bytes travel as Base64 limited to 5000 characters, roughly 3750 raw bytes.
            this.Do("RawWrite", new Object[] {
                "Bytes", bytes,
                });
        }

        /// <summary>
        /// Interface method to FP command 'SetTime_ThresholdMinutes'.
        /// </summary>
        /// <remarks>
        /// Programs time threshold minutes
        /// </remarks>
        /// <param name="value">Up to 5 symbols for value</param>
        public void SetTime_ThresholdMinutes(Decimal value)
        {
            // Up to 5 digits, so at most 99999 minutes.
            this.Do("SetTime_ThresholdMinutes", new Object[] {
                "Value", value,
                });
        }

        /// <summary>
        /// Sends the Xml command definitions to the FP server.
        /// </summary>
        public void ApplyClientLibraryDefinitions() {
            // XElement.Parse throws on malformed XML, so any edit to defs that breaks
            // well-formedness fails here rather than at the first command. Call this before
            // relying on any command that depends on the definitions.
            this.SendDefinitions(XElement.Parse(this.defs));
        }
        #region Console Xml
        /// <summary>
        /// Every Command Name in this string must match the name passed to Do, and every Arg Name
        /// must match the key in the wrapper's name/value array. The definitions, not the C# code,
        /// decide byte order, separators, field widths and the hardcoded selector letters. Quotes
        /// are doubled because this is a verbatim string, so the parsed XML carries single quotes.
        /// </summary>
        public String defs = 
        @"
<Defs>
<ServerStartupSettings>
<Encoding CodePage=""1252"" EncodingName=""Western European (Windows)"" />
<GenerationTimeStamp>2112311201</GenerationTimeStamp>
<SignalFD>0</SignalFD>
<SilentFindDevice>0</SilentFindDevice>
<EM>0</EM>
</ServerStartupSettings>
<Command Name=""StartWiFiTest"" CmdByte=""0x4E"">
<FPOperation>Start WiFi test on the device the result</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'W'><;><'T'> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadCUnumbers"" CmdByte=""0x60"">
<FPOperation>Provides information about the manufacturing number of the CU and PIN number.</FPOperation>
<Response ACK=""false"">
<Res Name=""SerialNumber"" Value="""" Type=""Text"" MaxLen=""20""><Desc>20 symbols for individual number of the CU</Desc></Res>
<Res Name=""PINnumber"" Value="""" Type=""Text"" MaxLen=""11""><Desc>11 symbols for pin number</Desc></Res>
<ResFormatRaw><![CDATA[<SerialNumber[20]><;><PINnumber[11]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""StoreEJByDate"" CmdByte=""0x7C"">
<FPOperation>Store Electronic Journal Report from report from date to date to External USB Flash memory, External SD card.</FPOperation>
<Args>
<Arg Name=""OptionReportStorage"" Value="""" Type=""Option"" MaxLen=""2"">
<Options>
<Option Name=""Storage in External SD card memory"" Value=""J4""/>
<Option Name=""Storage in External SD card memory for JSON"" Value=""JX""/>
<Option Name=""Storage in External USB Flash memory"" Value=""J2""/>
<Option Name=""Storage in External USB Flash memory for JSON"" Value=""Jx""/>
</Options>
<Desc>2 symbols for destination: 
 - 'J2' - Storage in External USB Flash memory 
 - 'J4' - Storage in External SD card memory 
 - 'Jx' - Storage in External USB Flash memory for JSON 
 - 'JX' - Storage in External SD card memory for JSON</Desc>
</Arg>
<Arg Name="""" Value=""D"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""StartRepFromDate"" Value="""" Type=""DateTime"" MaxLen=""10"" Format=""ddMMyy""><Desc>6 symbols for initial date in the DDMMYY format</Desc></Arg>
<Arg Name=""EndRepFromDate"" Value="""" Type=""DateTime"" MaxLen=""10"" Format=""ddMMyy""><Desc>6 symbols for final date in the DDMMYY format</Desc></Arg>
<ArgsFormatRaw><![CDATA[<OptionReportStorage[2]> <;> <'D'> <;> <StartRepFromDate ""DDMMYY""> <;> <EndRepFromDate ""DDMMYY""> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""DisplayTextLines1and2"" CmdByte=""0x27"">
<FPOperation>Shows a 16-symbols text in the first line and last 16-symbols text in the second line of the external display lines.</FPOperation>
<Args>
<Arg Name=""Text"" Value="""" Type=""Text"" MaxLen=""32""><Desc>32 symbols text</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <Text[32]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadDateTime"" CmdByte=""0x68"">
<FPOperation>Provides information about the current date and time.</FPOperation>
<Response ACK=""false"">
<Res Name=""DateTime"" Value="""" Type=""DateTime"" MaxLen=""10"" Format=""dd-MM-yyyy HH:mm""><Desc>Date Time parameter in format: DD-MM-YY [Space] hh:mm</Desc></Res>
<ResFormatRaw><![CDATA[<DateTime ""DD-MM-YYYY HH:MM"">]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""CancelReceipt"" CmdByte=""0x39"">
<FPOperation>Available only if the receipt is not closed. Cancel all sales in the receipt and close it .</FPOperation>
</Command>
<Command Name=""Read_IdleTimeout"" CmdByte=""0x4E"">
<FPOperation>Provides information about device's idle timeout. This timeout is seconds in which the connection will be closed when there is an inactivity. This information is available if the device has LAN or WiFi. Maximal value - 7200, minimal value 1. 0 is for never close the connection.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""I"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'Z'><;><'I'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""I"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""IdleTimeout"" Value="""" Type=""Decimal_with_format"" MaxLen=""4"" Format=""0000""><Desc>4 symbols for password in format ####</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'Z'><;><'I'><;><IdleTimeout[4]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadInvoice_Threshold"" CmdByte=""0x4E"">
<FPOperation>Read invoice threshold count</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""I"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'S'><;><'I'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""I"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""Value"" Value="""" Type=""Decimal"" MaxLen=""5""><Desc>Up to 5 symbols for value</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'S'><;><'I'><;><Value[1..5]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadTimeThreshold_Minutes"" CmdByte=""0x4E"">
<FPOperation>Read time threshold minutes</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'S'><;><'T'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""Value"" Value="""" Type=""Decimal"" MaxLen=""5""><Desc>Up to 5 symbols for value</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'S'><;><'T'><;><Value[1..5]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadHTTPS_Server"" CmdByte=""0x4E"">
<FPOperation>Providing information about server HTTPS address.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""H"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'S'><;><'H'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""H"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""ParamLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for parameter length</Desc></Res>
<Res Name=""Address"" Value="""" Type=""Text"" MaxLen=""50""><Desc>50 symbols for address</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'S'><;><'H'><;><ParamLength[1..3]><;><Address[50]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""SetDeviceTCP_MACAddress"" CmdByte=""0x4E"">
<FPOperation>Program device's MAC address . To apply use - SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""6"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""MACAddress"" Value="""" Type=""Text"" MaxLen=""12""><Desc>12 symbols for the MAC address</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'T'><;><'6'> <;><MACAddress[12]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadGPRS_APN"" CmdByte=""0x4E"">
<FPOperation>Provides information about device's GRPS APN.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""A"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'G'><;><'A'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""A"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""gprsAPNlength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the APN length</Desc></Res>
<Res Name=""APN"" Value="""" Type=""Text"" MaxLen=""100""><Desc>(APN) Up to 100 symbols for the device's GPRS APN</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'G'><;><'A'><;><gprsAPNlength[1..3]><;><APN[100]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadGPRS_Username"" CmdByte=""0x4E"">
<FPOperation>Providing information about device's GPRS user name.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""U"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'G'><;><'U'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""U"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""gprsUserNameLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the GPRS username length</Desc></Res>
<Res Name=""Username"" Value="""" Type=""Text"" MaxLen=""100""><Desc>Up to 100 symbols for the device's GPRS username</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'G'><;><'U'><;><gprsUserNameLength[1..3]><;><Username[100]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""SaveNetworkSettings"" CmdByte=""0x4E"">
<FPOperation>After every change on Idle timeout, LAN/WiFi/GPRS usage, LAN/WiFi/TCP/GPRS password or TCP auto start networks settings this Save command needs to be execute.</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""A"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'P'><;><'A'> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadDeviceTCP_Addresses"" CmdByte=""0x4E"">
<FPOperation>Provides information about device's network IP address, subnet mask, gateway address, DNS address.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""OptionAddressType"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""DNS address"" Value=""5""/>
<Option Name=""Gateway address"" Value=""4""/>
<Option Name=""IP address"" Value=""2""/>
<Option Name=""Subnet Mask"" Value=""3""/>
</Options>
<Desc>1 symbol with value: 
 - '2' - IP address 
 - '3' - Subnet Mask 
 - '4' - Gateway address 
 - '5' - DNS address</Desc>
</Arg>
<ArgsFormatRaw><![CDATA[ <'R'><;><'T'><;><AddressType[1]> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionAddressType"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""DNS address"" Value=""5""/>
<Option Name=""Gateway address"" Value=""4""/>
<Option Name=""IP address"" Value=""2""/>
<Option Name=""Subnet Mask"" Value=""3""/>
</Options>
<Desc>(Address type) 1 symbol with value: 
 - '2' - IP address 
 - '3' - Subnet Mask 
 - '4' - Gateway address 
 - '5' - DNS address</Desc>
</Res>
<Res Name=""DeviceAddress"" Value="""" Type=""Text"" MaxLen=""15""><Desc>15 symbols for the device's addresses</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'T'><;>< AddressType[1]><;><DeviceAddress[15]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""DirectCommand"" CmdByte=""0xF1"">
<FPOperation>Executes the direct command .</FPOperation>
<Args>
<Arg Name=""Input"" Value="""" Type=""Text"" MaxLen=""200""><Desc>Raw request to FP</Desc></Arg>
</Args>
<Response ACK=""false"">
<Res Name=""Output"" Value="""" Type=""Text"" MaxLen=""200""><Desc>FP raw response</Desc></Res>
</Response>
</Command>
<Command Name=""SetWiFi_NetworkName"" CmdByte=""0x4E"">
<FPOperation>Program device's TCP WiFi network name where it will be connected. To apply use -SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""WiFiNameLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the WiFi network name len</Desc></Arg>
<Arg Name=""WiFiNetworkName"" Value="""" Type=""Text"" MaxLen=""100""><Desc>Up to 100 symbols for the device's WiFi ssid network name</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'W'><;><'N'><;><WiFiNameLength[1..3]><;><WiFiNetworkName[100]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadDiagnostics"" CmdByte=""0x22"">
<FPOperation>Provides information about documents sending functions .</FPOperation>
<Response ACK=""false"">
<Res Name=""OptionDeviceType"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""A Type"" Value=""1""/>
<Option Name=""B Type"" Value=""2""/>
</Options>
<Desc>1 symbol for device type: 
 - '1' - A Type 
 - '2' - B Type</Desc>
</Res>
<Res Name=""SDIdxPos"" Value="""" Type=""Text"" MaxLen=""10""><Desc>10 symbols for current SD index position of last sent receipt</Desc></Res>
<Res Name=""LastInvoiceCUNum"" Value="""" Type=""Text"" MaxLen=""19""><Desc>19 symbols for number of last invoice according the CU</Desc></Res>
<Res Name=""LastInvoiceDate"" Value="""" Type=""Text"" MaxLen=""6""><Desc>6 symbols for last invoice date in the DDMMYY format</Desc></Res>
<Res Name=""LastEODDate"" Value="""" Type=""Text"" MaxLen=""6""><Desc>6 symbols for last sent EOD in the DDMMYY format</Desc></Res>
<Res Name=""InvoicesSent"" Value="""" Type=""Text"" MaxLen=""4""><Desc>4 symbold for number of invoices sent for the current day</Desc></Res>
<ResFormatRaw><![CDATA[<DeviceType[1]> <;> <SDIdxPos[10]> <;> <LastInvoiceCUNum[19]> <;> <LastInvoiceDate[6]> <;> <LastEODDate[6]> <;> <InvoicesSent[4]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""DisplayTextLine1"" CmdByte=""0x25"">
<FPOperation>Shows a 20-symbols text in the upper external display line.</FPOperation>
<Args>
<Arg Name=""Text"" Value="""" Type=""Text"" MaxLen=""16""><Desc>16 symbols text</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <Text[16]>  ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadVATrates"" CmdByte=""0x62"">
<FPOperation>Provides information about the current VAT rates (the last value stored in FM).</FPOperation>
<Response ACK=""false"">
<Res Name=""VATrateA"" Value="""" Type=""Decimal_with_format"" MaxLen=""7"" Format=""00.00%""><Desc>(VAT rate A) Up to 7 symbols for VATrates of VAT class A in format ##.##%</Desc></Res>
<Res Name=""VATrateB"" Value="""" Type=""Decimal_with_format"" MaxLen=""7"" Format=""00.00%""><Desc>(VAT rate B) Up to 7 symbols for VATrates of VAT class B in format ##.##%</Desc></Res>
<Res Name=""VATrateC"" Value="""" Type=""Decimal_with_format"" MaxLen=""7"" Format=""00.00%""><Desc>(VAT rate C) Up to 7 symbols for VATrates of VAT class C in format ##.##%</Desc></Res>
<Res Name=""VATrateD"" Value="""" Type=""Decimal_with_format"" MaxLen=""7"" Format=""00.00%""><Desc>(VAT rate D) Up to 7 symbols for VATrates of VAT class D in format ##.##%</Desc></Res>
<Res Name=""VATrateE"" Value="""" Type=""Decimal_with_format"" MaxLen=""7"" Format=""00.00%""><Desc>(VAT rate E) Up to 7 symbols for VATrates of VAT class E in format ##.##%</Desc></Res>
<ResFormatRaw><![CDATA[<VATrateA[1..7]> <;> <VATrateB[1..7]> <;> <VATrateC[1..7]> <;> <VATrateD[1..7]> <;> <VATrateE[1..7]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""OpenDebitNoteWithFreeCustomerData"" CmdByte=""0x30"">
<FPOperation>Opens a fiscal invoice debit note receipt assigned to the specified operator number and operator password with free info for customer data. The Invoice receipt can be issued only if the invoice range (start and end numbers) is set.</FPOperation>
<Args>
<Arg Name=""reserved"" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""reserved"" Value=""     0"" Type=""OptionHardcoded"" MaxLen=""6"" />
<Arg Name=""reserved"" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""InvoiceDebitNoteType"" Value=""@"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""CompanyName"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for Invoice company name</Desc></Arg>
<Arg Name=""ClientPINnum"" Value="""" Type=""Text"" MaxLen=""14""><Desc>14 symbols for client PIN number</Desc></Arg>
<Arg Name=""HeadQuarters"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for customer headquarters</Desc></Arg>
<Arg Name=""Address"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for Address</Desc></Arg>
<Arg Name=""PostalCodeAndCity"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for postal code and city</Desc></Arg>
<Arg Name=""ExemptionNum"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for exemption number</Desc></Arg>
<Arg Name=""RelatedInvoiceNum"" Value="""" Type=""Text"" MaxLen=""19""><Desc>19 symbols for the related invoice number in format 
###################</Desc></Arg>
<Arg Name=""TraderSystemInvNum"" Value="""" Type=""Text"" MaxLen=""15""><Desc>15 symbols for trader system invoice number</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <reserved['1']> <;> <reserved['     0']> <;> <reserved['0']> <;> <InvoiceDebitNoteType['@']> <;> <CompanyName[30]> <;> <ClientPINnum[14]> <;> <HeadQuarters[30]> <;> <Address[30]> <;> <PostalCodeAndCity[30]> <;> <ExemptionNum[30]> <;> <RelatedInvoiceNum[19]><;><TraderSystemInvNum[15]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadLastAndTotalReceiptNum"" CmdByte=""0x71"">
<FPOperation>Provides information about the number of the last issued receipt.</FPOperation>
<Response ACK=""false"">
<Res Name=""LastCUInvoiceNum"" Value="""" Type=""Text"" MaxLen=""19""><Desc>19 symbols for the last number of invoice according the middleware, CU, 
internal invoice counter</Desc></Res>
<Res Name=""LastReceiptNum"" Value="""" Type=""Decimal_with_format"" MaxLen=""7"" Format=""0000000""><Desc>7 symbols for last receipt number in format #######</Desc></Res>
<ResFormatRaw><![CDATA[<LastCUInvoiceNum[19]> <;> <LastReceiptNum[7]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ClearDisplay"" CmdByte=""0x24"">
<FPOperation>Clears the external display.</FPOperation>
</Command>
<Command Name=""SetDHCP_Enabled"" CmdByte=""0x4E"">
<FPOperation>Program device's TCP network DHCP enabled or disabled. To apply use -SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""OptionDHCPEnabled"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""Disabled"" Value=""0""/>
<Option Name=""Enabled"" Value=""1""/>
</Options>
<Desc>1 symbol with value: 
 - '0' - Disabled 
 - '1' - Enabled</Desc>
</Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'T'><;><'1'><;><DHCPEnabled[1]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetGPRS_APN"" CmdByte=""0x4E"">
<FPOperation>Program device's GPRS APN. To apply use -SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""A"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""gprsAPNlength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the APN len</Desc></Arg>
<Arg Name=""APN"" Value="""" Type=""Text"" MaxLen=""100""><Desc>Up to 100 symbols for the device's GPRS APN</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'G'><;><'A'><;><gprsAPNlength[1..3]><;><APN[100]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadGPRS_AuthenticationType"" CmdByte=""0x4E"">
<FPOperation>Read GPRS APN authentication type</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'G'><;><'N'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionAuthenticationType"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""CHAP"" Value=""2""/>
<Option Name=""None"" Value=""0""/>
<Option Name=""PAP"" Value=""1""/>
<Option Name=""PAP or CHAP"" Value=""3""/>
</Options>
<Desc>1 symbol with value: 
- '0' - None 
- '1' - PAP 
- '2' - CHAP 
- '3' - PAP or CHAP</Desc>
</Res>
<ResFormatRaw><![CDATA[<'R'><;><'G'><;><'N'><;><AuthenticationType[1]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""SetSerialNum"" CmdByte=""0x40"">
<FPOperation>Stores the Manufacturing number into the operative memory.</FPOperation>
<Args>
<Arg Name=""Password"" Value="""" Type=""Text"" MaxLen=""6""><Desc>6-symbols string</Desc></Arg>
<Arg Name=""SerialNum"" Value="""" Type=""Text"" MaxLen=""20""><Desc>20 symbols Manufacturing number</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <Password[6]> <;> <SerialNum[20]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""RawRead"" CmdByte=""0xFF"">
<FPOperation> Reads raw bytes from FP.</FPOperation>
<Args>
<Arg Name=""Count"" Value="""" Type=""Decimal"" MaxLen=""5""><Desc>How many bytes to read if EndChar is not specified</Desc></Arg>
<Arg Name=""EndChar"" Value="""" Type=""Text"" MaxLen=""1""><Desc>The character marking the end of the data. If present Count parameter is ignored.</Desc></Arg>
</Args>
<Response ACK=""false"">
<Res Name=""Bytes"" Value="""" Type=""Base64"" MaxLen=""100000""><Desc>FP raw response in BASE64 encoded string</Desc></Res>
</Response>
</Command>
<Command Name=""ScanAndPrintWifiNetworks"" CmdByte=""0x4E"">
<FPOperation>Scan and print available wifi networks</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'W'><;><'S'> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadDHCP_Status"" CmdByte=""0x4E"">
<FPOperation>Provides information about device's DHCP status</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'T'><;><'1'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionDHCPEnabled"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""Disabled"" Value=""0""/>
<Option Name=""Enabled"" Value=""1""/>
</Options>
<Desc>(Status) 1 symbols for device's DHCP status 
- '0' - Disabled 
 - '1' - Enabled</Desc>
</Res>
<ResFormatRaw><![CDATA[<'R'><;><'T'><;><'1'><;><DHCPEnabled[1]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""DisplayDateTime"" CmdByte=""0x28"">
<FPOperation>Shows the current date and time on the external display.</FPOperation>
</Command>
<Command Name=""SetTCP_AutoStart"" CmdByte=""0x4E"">
<FPOperation>Program device's autostart TCP conection in sale/line mode. To apply use -SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""2"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""OptionTCPAutoStart"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol with value: 
 - '0' - No 
 - '1' - Yes</Desc>
</Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'Z'><;><'2'><;><TCPAutoStart[1]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetTCP_ActiveModule"" CmdByte=""0x4E"">
<FPOperation>Selects the active communication module - LAN or WiFi. This option can be set only if the device has both modules at the same time. To apply use - SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""U"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""OptionUsedModule"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""LAN module"" Value=""1""/>
<Option Name=""WiFi module"" Value=""2""/>
</Options>
<Desc>1 symbol with value: 
 - '1' - LAN module 
 - '2' - WiFi module</Desc>
</Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'Z'><;><'U'><;><UsedModule[1]><;> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadTCP_UsedModule"" CmdByte=""0x4E"">
<FPOperation>Provides information about which module the device is in use: LAN or WiFi module. This information can be provided if the device has mounted both modules.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""U"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'Z'><;><'U'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""U"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionUsedModule"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""LAN module"" Value=""1""/>
<Option Name=""WiFi module"" Value=""2""/>
</Options>
<Desc>1 symbol with value: 
 - '1' - LAN module 
 - '2' - WiFi module</Desc>
</Res>
<ResFormatRaw><![CDATA[<'R'><;><'Z'><;><'U'><;><UsedModule[1]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadTCP_MACAddress"" CmdByte=""0x4E"">
<FPOperation>Provides information about device's MAC address.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""6"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'T'><;><'6' > ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""6"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""MACAddress"" Value="""" Type=""Text"" MaxLen=""12""><Desc>12 symbols for the device's MAC address</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'T'><;><'6'><;><MACAddress[12]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""CloseReceipt"" CmdByte=""0x38"">
<FPOperation>Closes the opened fiscal receipt and returns receipt info.</FPOperation>
<Response ACK=""false"">
<Res Name=""InvoiceNum"" Value="""" Type=""Text"" MaxLen=""19""><Desc>19 symbols for CU invoice number</Desc></Res>
<Res Name=""QRcode"" Value="""" Type=""Text"" MaxLen=""128""><Desc>128 symbols for QR code</Desc></Res>
<ResFormatRaw><![CDATA[<InvoiceNum[19]<;><QRcode[128]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""OpenCreditNoteWithFreeCustomerData"" CmdByte=""0x30"">
<FPOperation>Opens a fiscal invoice credit note receipt assigned to the specified operator number and operator password with free info for customer data. The Invoice receipt can be issued only if the invoice range (start and end numbers) is set.</FPOperation>
<Args>
<Arg Name=""reserved"" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""reserved"" Value=""     0"" Type=""OptionHardcoded"" MaxLen=""6"" />
<Arg Name=""reserved"" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""InvoiceDebitNoteType"" Value=""A"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""CompanyName"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for Invoice company name</Desc></Arg>
<Arg Name=""ClientPINnum"" Value="""" Type=""Text"" MaxLen=""14""><Desc>14 symbols for client PIN number</Desc></Arg>
<Arg Name=""HeadQuarters"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for customer headquarters</Desc></Arg>
<Arg Name=""Address"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for Address</Desc></Arg>
<Arg Name=""PostalCodeAndCity"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for postal code and city</Desc></Arg>
<Arg Name=""ExemptionNum"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for exemption number</Desc></Arg>
<Arg Name=""RelatedInvoiceNum"" Value="""" Type=""Text"" MaxLen=""19""><Desc>19 symbols for the related invoice number in format 
###################</Desc></Arg>
<Arg Name=""TraderSystemInvNum"" Value="""" Type=""Text"" MaxLen=""15""><Desc>15 symbols for trader system invoice number</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <reserved['1']> <;> <reserved['     0']> <;> <reserved['0']> <;> <InvoiceDebitNoteType['A']> <;> <CompanyName[30]> <;> <ClientPINnum[14]> <;> <HeadQuarters[30]> <;> <Address[30]> <;> <PostalCodeAndCity[30]> <;> <ExemptionNum[30]> <;> <RelatedInvoiceNum[19]><;><TraderSystemInvNum[15]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""DisplayTextLine2"" CmdByte=""0x26"">
<FPOperation>Shows a 16-symbols text in the lower external display line.</FPOperation>
<Args>
<Arg Name=""Text"" Value="""" Type=""Text"" MaxLen=""16""><Desc>16 symbols text</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <Text[16]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetWiFi_Password"" CmdByte=""0x4E"">
<FPOperation>Program device's TCP WiFi password where it will be connected. To apply use -SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""PassLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the WiFi password len</Desc></Arg>
<Arg Name=""Password"" Value="""" Type=""Text"" MaxLen=""100""><Desc>Up to 100 symbols for the device's WiFi password</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'W'><;><'P'><;><PassLength[1..3]><;><Password[100]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadInfoFromLastServerCommunication"" CmdByte=""0x5A"">
<FPOperation>Provide information from the last communication with the server.</FPOperation>
<Args>
<Arg Name=""Option"" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""OptionServerResponse"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""At send EOD"" Value=""Z""/>
<Option Name=""At send receipt"" Value=""R""/>
</Options>
<Desc>1 symbol with value 
- 'R' - At send receipt 
- 'Z' - At send EOD</Desc>
</Arg>
<Arg Name=""OptionTransactionType"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""Error Code"" Value=""c""/>
<Option Name=""Error Message"" Value=""m""/>
<Option Name=""Exception Message"" Value=""e""/>
<Option Name=""Status"" Value=""s""/>
</Options>
<Desc>1 symbol with value 
- 'c' - Error Code 
- 'm' - Error Message 
- 's' - Status 
- 'e' - Exception Message</Desc>
</Arg>
<ArgsFormatRaw><![CDATA[ <Option['S']><;> <ServerResponse[1]><;><TransactionType[1]> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name=""Option"" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionServerResponse"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""At send EOD"" Value=""Z""/>
<Option Name=""At send receipt"" Value=""R""/>
</Options>
<Desc>1 symbol with value 
- 'R' - At send receipt 
- 'Z' - At send EOD</Desc>
</Res>
<Res Name=""OptionTransactionType"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""Error Code"" Value=""c""/>
<Option Name=""Error Message"" Value=""m""/>
<Option Name=""Exception Message"" Value=""e""/>
<Option Name=""Status"" Value=""s""/>
</Options>
<Desc>1 symbol with value 
- 'c' - Error Code 
- 'm' - Error Message 
- 's' - Status 
- 'e' - Exception Message</Desc>
</Res>
<Res Name=""Message"" Value="""" Type=""Text"" MaxLen=""200""><Desc>Up to 200 symbols for the message from the server</Desc></Res>
<ResFormatRaw><![CDATA[<Option['S']><;> <ServerResponse[1]><;><TransactionType[1]><;><Message[0..200]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ConfirmFiscalization"" CmdByte=""0x41"">
<FPOperation>Confirm PIN number.</FPOperation>
<Args>
<Arg Name=""Password"" Value="""" Type=""Text"" MaxLen=""6""><Desc>6-symbols string</Desc></Arg>
<Arg Name="""" Value=""2"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <Password[6]> <;> <'2'>  ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""StoreEJ"" CmdByte=""0x7C"">
<FPOperation>Store whole Electronic Journal report to External USB Flash memory, External SD card.</FPOperation>
<Args>
<Arg Name=""OptionReportStorage"" Value="""" Type=""Option"" MaxLen=""2"">
<Options>
<Option Name=""Storage in External SD card memory"" Value=""J4""/>
<Option Name=""Storage in External SD card memory for JSON"" Value=""JX""/>
<Option Name=""Storage in External USB Flash memory"" Value=""J2""/>
<Option Name=""Storage in External USB Flash memory for JSON"" Value=""Jx""/>
</Options>
<Desc>2 symbols for destination: 
 - 'J2' - Storage in External USB Flash memory 
 - 'J4' - Storage in External SD card memory 
 - 'Jx' - Storage in External USB Flash memory for JSON 
 - 'JX' - Storage in External SD card memory for JSON</Desc>
</Arg>
<Arg Name="""" Value=""*"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <OptionReportStorage[2]><;><'*'> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadDeviceModuleSupportByFirmware"" CmdByte=""0x4E"">
<FPOperation>FlagsModule is a char with bits representing modules supported by the firmware</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""D"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'D'><;><'S'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""D"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionLAN"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol for LAN suppor 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<Res Name=""OptionWiFi"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol for WiFi support 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<Res Name=""OptionGPRS"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol for GPRS support 
- '0' - No 
 - '1' - Yes 
BT (Bluetooth) 1 symbol for Bluetooth support 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<Res Name=""OptionBT"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>(Bluetooth) 1 symbol for Bluetooth support 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<ResFormatRaw><![CDATA[<'R'><;><'D'><;><'S'><;><LAN[1]><;><WiFi>[1]><;><GPRS>[1]><;><BT[1]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadWiFi_Password"" CmdByte=""0x4E"">
<FPOperation>Providing information about WiFi password where the device is connected.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'W'><;><'P'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""PassLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the WiFi password length</Desc></Res>
<Res Name=""Password"" Value="""" Type=""Text"" MaxLen=""100""><Desc>Up to 100 symbols for the device's WiFi password</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'W'><;><'P'><;><PassLength[1..3]><;><Password[100]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadNTP_Address"" CmdByte=""0x4E"">
<FPOperation>Provides information about device's NTP address.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'S'><;><'N' > ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""AddressLen"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the address length</Desc></Res>
<Res Name=""NTPAddress"" Value="""" Type=""Text"" MaxLen=""50""><Desc>(NTP Address)50 symbols for the device's NTP address</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'S'><;><'N'><;><AddressLen[1..3]><;><NTPAddress[50]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadDailyAmountsByVAT"" CmdByte=""0x6D"">
<FPOperation>Provides information about the accumulated amounts and refunded amounts by VAT class in case that CU regularly informs about the Z report(7C)</FPOperation>
<Response ACK=""false"">
<Res Name=""SaleAmountVATGrA"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the amount accumulated in the VAT group A</Desc></Res>
<Res Name=""SaleAmountVATGrB"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the amount accumulated in the VAT group B</Desc></Res>
<Res Name=""SaleAmountVATGrC"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the amount accumulated in the VAT group C</Desc></Res>
<Res Name=""SaleAmountVATGrD"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the amount accumulated in the VAT group D</Desc></Res>
<Res Name=""SaleAmountVATGrE"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the amount accumulated in the VAT group E</Desc></Res>
<Res Name=""TurnoverAmountVAT"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the turnover amount for VATs A, B, C, D</Desc></Res>
<Res Name=""RefundAmountVATGrA"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the refund amount accumulated in the VAT group A</Desc></Res>
<Res Name=""RefundAmountVATGrB"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the refund amount accumulated in the VAT group B</Desc></Res>
<Res Name=""RefundAmountVATGrC"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the refund amount accumulated in the VAT group C</Desc></Res>
<Res Name=""RefundAmountVATGrD"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the refund amount accumulated in the VAT group D</Desc></Res>
<Res Name=""RefundAmountVATGrE"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the refund amount accumulated in the VAT group E</Desc></Res>
<Res Name=""TurnoverRefAmountVAT"" Value="""" Type=""Decimal"" MaxLen=""13""><Desc>Up to 13 symbols for the refund turnover amount for VATs A, B, C, D</Desc></Res>
<ResFormatRaw><![CDATA[<SaleAmountVATGrA[1..13]> <;> <SaleAmountVATGrB[1..13]> <;> <SaleAmountVATGrC[1..13]> <;><SaleAmountVATGrD[1..13]> <;><SaleAmountVATGrE[1..13]> <;> <TurnoverAmountVAT[1..13]> <;> <RefundAmountVATGrA[1..13]> <;> <RefundAmountVATGrB[1..13]> <;> <RefundAmountVATGrC[1..13]> <;> <RefundAmountVATGrD[1..13]> <;> <RefundAmountVATGrE[1..13]> <;> <TurnoverRefAmountVAT[1..13]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadTotalMessagesCount"" CmdByte=""0x4E"">
<FPOperation>Reads all messages from log</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""L"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'L'><;><'0'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""L"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""Count"" Value="""" Type=""Text"" MaxLen=""3""><Desc>3 symbols for the messages count</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'L'><;><'0'><;><Count[3]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""SetInvoice_ThresholdCount"" CmdByte=""0x4E"">
<FPOperation>Programs invoice threshold count</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""I"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""Value"" Value="""" Type=""Decimal"" MaxLen=""5""><Desc>Up to 5 symbols for value</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'S'><;><'I'><;><Value[1..5]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetServer_UsedComModule"" CmdByte=""0x4E"">
<FPOperation>Program device used to talk with the server . To apply use - SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""E"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""OptionModule"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""GSM"" Value=""0""/>
<Option Name=""LAN/WiFi"" Value=""1""/>
</Options>
<Desc>1 symbol with value: 
 - '0' - GSM 
 - '1' - LAN/WiFi</Desc>
</Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'S'><;><'E'><;><Module[1]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetTCP_Password"" CmdByte=""0x4E"">
<FPOperation>Program device's TCP password. To apply use - SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""PassLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the password len</Desc></Arg>
<Arg Name=""Password"" Value="""" Type=""Text"" MaxLen=""100""><Desc>Up to 100 symbols for the TCP password</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'Z'><;><'1'><;><PassLength[1..3]><;><Password[100]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetGPRS_AuthenticationType"" CmdByte=""0x4E"">
<FPOperation>Programs GPRS APN authentication type</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""OptionAuthenticationType"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""CHAP"" Value=""2""/>
<Option Name=""None"" Value=""0""/>
<Option Name=""PAP"" Value=""1""/>
<Option Name=""PAP or CHAP"" Value=""3""/>
</Options>
<Desc>1 symbol with value: 
- '0' - None 
- '1' - PAP 
- '2' - CHAP 
- '3' - PAP or CHAP</Desc>
</Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'G'><;><'N'><;><AuthenticationType[1]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadCurrentReceiptInfo"" CmdByte=""0x72"">
<FPOperation>Read the current status of the receipt.</FPOperation>
<Response ACK=""false"">
<Res Name=""OptionIsReceiptOpened"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol with value: 
 - '0' - No 
 - '1' - Yes</Desc>
</Res>
<Res Name=""SalesNumber"" Value="""" Type=""Text"" MaxLen=""3""><Desc>3 symbols for number of sales</Desc></Res>
<Res Name=""SubtotalAmountVATGA"" Value="""" Type=""Decimal"" MaxLen=""11""><Desc>Up to 11 symbols for subtotal by VAT group A</Desc></Res>
<Res Name=""SubtotalAmountVATGB"" Value="""" Type=""Decimal"" MaxLen=""11""><Desc>Up to 11 symbols for subtotal by VAT group B</Desc></Res>
<Res Name=""SubtotalAmountVATGC"" Value="""" Type=""Decimal"" MaxLen=""11""><Desc>Up to 11 symbols for subtotal by VAT group C</Desc></Res>
<Res Name=""SubtotalAmountVATGD"" Value="""" Type=""Decimal"" MaxLen=""11""><Desc>Up to 11 symbols for subtotal by VAT group D</Desc></Res>
<Res Name=""SubtotalAmountVATGE"" Value="""" Type=""Decimal"" MaxLen=""11""><Desc>Up to 11 symbols for subtotal by VAT group E</Desc></Res>
<Res Name=""reserved1"" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""reserved2"" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionReceiptFormat"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""Brief"" Value=""0""/>
<Option Name=""Detailed"" Value=""1""/>
</Options>
<Desc>(Format) 1 symbol with value: 
 - '1' - Detailed 
 - '0' - Brief</Desc>
</Res>
<Res Name=""reserved3"" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""reserved4"" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionClientReceipt"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""invoice (client) receipt"" Value=""1""/>
<Option Name=""standard receipt"" Value=""0""/>
</Options>
<Desc>1 symbol with value: 
 - '1' - invoice (client) receipt 
 - '0' - standard receipt</Desc>
</Res>
<Res Name=""OptionPowerDownInReceipt"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol with value: 
- '0' - No 
- '1' - Yes</Desc>
</Res>
<Res Name=""reserved5"" Value="""" Type=""Decimal"" MaxLen=""11""><Desc>Up to 11 symbols</Desc></Res>
<ResFormatRaw><![CDATA[<IsReceiptOpened[1]> <;> <SalesNumber[3]> <;> <SubtotalAmountVATGA[1..11]> <;> <SubtotalAmountVATGB[1..11]> <;> <SubtotalAmountVATGC[1..11]> <;> <SubtotalAmountVATGD[1..11]> <;> <SubtotalAmountVATGE[1..11]> <;> <reserved1['0']> <;><reserved2['0']> <;> <ReceiptFormat[1]> <;> <reserved3['0']> <;> <reserved4['0']> <;> <ClientReceipt[1]> <;> <PowerDownInReceipt[1]> <;> <reserved5[1..11]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadEJ"" CmdByte=""0x7C"">
<FPOperation>Read whole Electronic Journal report from beginning to the end.</FPOperation>
<Args>
<Arg Name=""OptionReadEJStorage"" Value="""" Type=""Option"" MaxLen=""2"">
<Options>
<Option Name=""Reading to PC"" Value=""J0""/>
<Option Name=""Reading to PC for JSON"" Value=""JY""/>
</Options>
<Desc>2 symbols for destination: 
 - 'J0' - Reading to PC 
 - 'JY' - Reading to PC for JSON</Desc>
</Arg>
<Arg Name="""" Value=""*"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ < ReadEJStorage [2]><;><'*'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""true"" ACK_PLUS=""true"" />
</Command>
<Command Name=""ScanWiFiNetworks"" CmdByte=""0x4E"">
<FPOperation>The device scan out the list of available WiFi networks.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'W'><;><'S'> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetDeviceTCP_Addresses"" CmdByte=""0x4E"">
<FPOperation>Program device's network IP address, subnet mask, gateway address, DNS address. To apply use -SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""OptionAddressType"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""DNS address"" Value=""5""/>
<Option Name=""Gateway address"" Value=""4""/>
<Option Name=""IP address"" Value=""2""/>
<Option Name=""Subnet Mask"" Value=""3""/>
</Options>
<Desc>1 symbol with value: 
 - '2' - IP address 
 - '3' - Subnet Mask 
 - '4' - Gateway address 
 - '5' - DNS address</Desc>
</Arg>
<Arg Name=""DeviceAddress"" Value="""" Type=""Text"" MaxLen=""15""><Desc>15 symbols for the selected address</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'T'><;><AddressType[1]> <;><DeviceAddress[15]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadStatus"" CmdByte=""0x20"">
<FPOperation>Provides detailed 6-byte information about the current status of the CU.</FPOperation>
<Response ACK=""false"">
<Res Name=""Power_down_in_opened_fiscal_receipt"" Value="""" Type=""Status"" Byte=""0"" Bit=""1""><Desc>Power down in opened fiscal receipt</Desc></Res>
<Res Name=""DateTime_not_set"" Value="""" Type=""Status"" Byte=""0"" Bit=""3""><Desc>DateTime not set</Desc></Res>
<Res Name=""DateTime_wrong"" Value="""" Type=""Status"" Byte=""0"" Bit=""4""><Desc>DateTime wrong</Desc></Res>
<Res Name=""RAM_reset"" Value="""" Type=""Status"" Byte=""0"" Bit=""5""><Desc>RAM reset</Desc></Res>
<Res Name=""Hardware_clock_error"" Value="""" Type=""Status"" Byte=""0"" Bit=""6""><Desc>Hardware clock error</Desc></Res>
<Res Name=""Reports_registers_Overflow"" Value="""" Type=""Status"" Byte=""1"" Bit=""1""><Desc>Reports registers Overflow</Desc></Res>
<Res Name=""Opened_Fiscal_Receipt"" Value="""" Type=""Status"" Byte=""2"" Bit=""1""><Desc>Opened Fiscal Receipt</Desc></Res>
<Res Name=""Receipt_Invoice_Type"" Value="""" Type=""Status"" Byte=""2"" Bit=""2""><Desc>Receipt Invoice Type</Desc></Res>
<Res Name=""SD_card_near_full"" Value="""" Type=""Status"" Byte=""2"" Bit=""5""><Desc>SD card near full</Desc></Res>
<Res Name=""SD_card_full"" Value="""" Type=""Status"" Byte=""2"" Bit=""6""><Desc>SD card full</Desc></Res>
<Res Name=""CU_fiscalized"" Value="""" Type=""Status"" Byte=""3"" Bit=""5""><Desc>CU fiscalized</Desc></Res>
<Res Name=""CU_produced"" Value="""" Type=""Status"" Byte=""3"" Bit=""6""><Desc>CU produced</Desc></Res>
<Res Name=""Paired_with_TIMS"" Value="""" Type=""Status"" Byte=""4"" Bit=""0""><Desc>Paired with TIMS</Desc></Res>
<Res Name=""Unsent_receipts"" Value="""" Type=""Status"" Byte=""4"" Bit=""1""><Desc>Unsent receipts</Desc></Res>
<Res Name=""No_Sec_IC"" Value="""" Type=""Status"" Byte=""5"" Bit=""0""><Desc>No Sec.IC</Desc></Res>
<Res Name=""No_certificates"" Value="""" Type=""Status"" Byte=""5"" Bit=""1""><Desc>No certificates</Desc></Res>
<Res Name=""Service_jumper"" Value="""" Type=""Status"" Byte=""5"" Bit=""2""><Desc>Service jumper</Desc></Res>
<Res Name=""Missing_SD_card"" Value="""" Type=""Status"" Byte=""5"" Bit=""4""><Desc>Missing SD card</Desc></Res>
<Res Name=""Wrong_SD_card"" Value="""" Type=""Status"" Byte=""5"" Bit=""5""><Desc>Wrong SD card</Desc></Res>
<ResFormatRaw><![CDATA[<StatusBytes[6]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""OpenReceipt"" CmdByte=""0x30"">
<FPOperation>Opens a fiscal receipt assigned to the specified operator number and operator password, parameters for receipt format and VAT type.</FPOperation>
<Args>
<Arg Name=""reserved"" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""reserved"" Value=""     0"" Type=""OptionHardcoded"" MaxLen=""6"" />
<Arg Name=""OptionReceiptFormat"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""Brief"" Value=""0""/>
<Option Name=""Detailed"" Value=""1""/>
</Options>
<Desc>1 symbol with value: 
 - '1' - Detailed 
 - '0' - Brief</Desc>
</Arg>
<Arg Name=""ReceiptType"" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""TraderSystemInvNum"" Value="""" Type=""Text"" MaxLen=""15""><Desc>15 symbols for trader system invoice number</Desc></Arg>
<ArgsFormatRaw><![CDATA[<reserved['1']> <;> <reserved['     0']> <;> < ReceiptFormat [1]> <;> <ReceiptType['0']><;><TraderSystemInvNum[15]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetDateTime"" CmdByte=""0x48"">
<FPOperation>Sets the date and time and current values.</FPOperation>
<Args>
<Arg Name=""DateTime"" Value="""" Type=""DateTime"" MaxLen=""10"" Format=""dd-MM-yy HH:mm""><Desc>Date Time parameter in format: DD-MM-YY HH:MM</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <DateTime ""DD-MM-YY HH:MM""> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SellPLUfromExtDB"" CmdByte=""0x31"">
<FPOperation>Register the sell (for correction use minus sign in the price field) of article with specified name, price, quantity, VAT class and/or discount/addition on the transaction.</FPOperation>
<Args>
<Arg Name=""NamePLU"" Value="""" Type=""Text"" MaxLen=""36""><Desc>36 symbols for article's name</Desc></Arg>
<Arg Name=""OptionVATClass"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""VAT Class A"" Value=""A""/>
<Option Name=""VAT Class B"" Value=""B""/>
<Option Name=""VAT Class C"" Value=""C""/>
<Option Name=""VAT Class D"" Value=""D""/>
<Option Name=""VAT Class E"" Value=""E""/>
</Options>
<Desc>1 symbol for article's VAT class with optional values:"" 
 - 'A' - VAT Class A 
 - 'B' - VAT Class B 
 - 'C' - VAT Class C 
 - 'D' - VAT Class D 
 - 'E' - VAT Class E</Desc>
</Arg>
<Arg Name=""Price"" Value="""" Type=""Decimal"" MaxLen=""10""><Desc>Up to 10 symbols for article's price</Desc></Arg>
<Arg Name=""MeasureUnit"" Value="""" Type=""Text"" MaxLen=""3""><Desc>3 symbols for measure unit</Desc></Arg>
<Arg Name=""HSCode"" Value="""" Type=""Text"" MaxLen=""10""><Desc>10 symbols for HS Code in format XXXX.XX.XX</Desc></Arg>
<Arg Name=""HSName"" Value="""" Type=""Text"" MaxLen=""20""><Desc>20 symbols for HS Name</Desc></Arg>
<Arg Name=""VATGrRate"" Value="""" Type=""Decimal"" MaxLen=""5""><Desc>Up to 5 symbols for programmable VAT rate</Desc></Arg>
<Arg Name=""Quantity"" Value="""" Type=""Decimal"" MaxLen=""10""><Desc>1 to 10 symbols for quantity</Desc><Meta MinLen=""1"" Compulsory=""false"" ValIndicatingPresence=""*"" /></Arg>
<Arg Name=""DiscAddP"" Value="""" Type=""Decimal"" MaxLen=""7""><Desc>1 to 7 for percentage of discount/addition</Desc><Meta MinLen=""1"" Compulsory=""false"" ValIndicatingPresence="","" /></Arg>
<ArgsFormatRaw><![CDATA[ <NamePLU[36]> <;> <OptionVATClass[1]> <;> <Price[1..10]> <;> <MeasureUnit[3]> <;><HSCode[10]> <;> <HSName[20]> <;> <VATGrRate[1..5]>  {<'*'> <Quantity[1..10]>} {<','> <DiscAddP[1..7]>}  ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""StartGPRStest"" CmdByte=""0x4E"">
<FPOperation>Start GPRS test on the device the result</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'G'><;><'T'> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""OpenInvoiceWithFreeCustomerData"" CmdByte=""0x30"">
<FPOperation>Opens a fiscal invoice receipt assigned to the specified operator number and operator password with free info for customer data. The Invoice receipt can be issued only if the invoice range (start and end numbers) is set.</FPOperation>
<Args>
<Arg Name=""reserved"" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""reserved"" Value=""     0"" Type=""OptionHardcoded"" MaxLen=""6"" />
<Arg Name=""reserved"" Value=""0"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""InvoiceType"" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""CompanyName"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for Invoice company name</Desc></Arg>
<Arg Name=""ClientPINnum"" Value="""" Type=""Text"" MaxLen=""14""><Desc>14 symbols for client PIN number</Desc></Arg>
<Arg Name=""HeadQuarters"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for customer headquarters</Desc></Arg>
<Arg Name=""Address"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for Address</Desc></Arg>
<Arg Name=""PostalCodeAndCity"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for postal code and city</Desc></Arg>
<Arg Name=""ExemptionNum"" Value="""" Type=""Text"" MaxLen=""30""><Desc>30 symbols for exemption number</Desc></Arg>
<Arg Name=""TraderSystemInvNum"" Value="""" Type=""Text"" MaxLen=""15""><Desc>15 symbols for trader system invoice number</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <reserved['1']> <;> <reserved['     0']> <;> <reserved['0']> <;> <InvoiceType['1']> <;> <CompanyName[30]> <;> <ClientPINnum[14]> <;> <HeadQuarters[30]> <;> <Address[30]> <;> <PostalCodeAndCity[30]> <;> <ExemptionNum[30]> <;><TraderSystemInvNum[15]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetGPRS_Password"" CmdByte=""0x4E"">
<FPOperation>Program device's GPRS password. To apply use - SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""PassLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the GPRS password len</Desc></Arg>
<Arg Name=""Password"" Value="""" Type=""Text"" MaxLen=""100""><Desc>Up to 100 symbols for the device's GPRS password</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'G'><;><'P'><;><PassLength[1..3]><;><Password[100]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SoftwareReset"" CmdByte=""0x3F"">
<FPOperation>Restore default parameters of the device.</FPOperation>
<Args>
<Arg Name=""Password"" Value="""" Type=""Text"" MaxLen=""6""><Desc>6-symbols string</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <Password[6]>  ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""DailyReport"" CmdByte=""0x7C"">
<FPOperation>Provides information for the daily fiscal report  with zeroing and fiscal memory record, preceded by Electronic Journal report.</FPOperation>
<Args>
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'Z'>  ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadTCP_Password"" CmdByte=""0x4E"">
<FPOperation>Provides information about device's TCP password.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'Z'><;><'1'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""PassLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the password length</Desc></Res>
<Res Name=""Password"" Value="""" Type=""Text"" MaxLen=""100""><Desc>(Password) Up to 100 symbols for the TCP password</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'Z'><;><'1'><;><PassLength[1..3]><;><Password[100]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ProgVATrates"" CmdByte=""0x42"">
<FPOperation>Stores a block containing the values of the VAT rates into the CU</FPOperation>
<Args>
<Arg Name=""Password"" Value="""" Type=""Text"" MaxLen=""6""><Desc>6-symbols string</Desc></Arg>
<Arg Name=""VATrateA"" Value="""" Type=""Decimal_with_format"" MaxLen=""6"" Format=""00.00""><Desc>Value of VAT rate A from 2 to 6 symbols with format ##.##</Desc></Arg>
<Arg Name=""VATrateB"" Value="""" Type=""Decimal_with_format"" MaxLen=""6"" Format=""00.00""><Desc>Value of VAT rate B from 2 to 6 symbols with format ##.##</Desc></Arg>
<Arg Name=""VATrateC"" Value="""" Type=""Decimal_with_format"" MaxLen=""6"" Format=""00.00""><Desc>Value of VAT rate C from 2 to 6 symbols with format ##.##</Desc></Arg>
<Arg Name=""VATrateD"" Value="""" Type=""Decimal_with_format"" MaxLen=""6"" Format=""00.00""><Desc>Value of VAT rate D from 2 to 6 symbols with format ##.##</Desc></Arg>
<Arg Name=""VATrateE"" Value="""" Type=""Decimal_with_format"" MaxLen=""6"" Format=""00.00""><Desc>Value of VAT rate E from 2 to 6 symbols with format ##.##</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <Password[6]> <;> <VATrateA[1..6]> <;> <VATrateB[1..6]> <;> <VATrateC[1..6]> <;> <VATrateD[1..6]> <;><VATrateE[1..6]>  ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetDeviceNTP_Address"" CmdByte=""0x4E"">
<FPOperation>Program device's NTP address . To apply use - SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""AddressLen"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the address length</Desc></Arg>
<Arg Name=""NTPAddress"" Value="""" Type=""Text"" MaxLen=""50""><Desc>50 symbols for the device's NTP address</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'S'><;><'N'> <;><AddressLen[1..3]><;><NTPAddress[50]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadEJByDate"" CmdByte=""0x7C"">
<FPOperation>Read Electronic Journal Report initial date to report end date.</FPOperation>
<Args>
<Arg Name=""OptionReadEJStorage"" Value="""" Type=""Option"" MaxLen=""2"">
<Options>
<Option Name=""Reading to PC"" Value=""J0""/>
<Option Name=""Reading to PC for JSON"" Value=""JY""/>
</Options>
<Desc>2 symbols for destination: 
 - 'J0' - Reading to PC 
 - 'JY' - Reading to PC for JSON</Desc>
</Arg>
<Arg Name="""" Value=""D"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""StartRepFromDate"" Value="""" Type=""DateTime"" MaxLen=""10"" Format=""ddMMyy""><Desc>6 symbols for initial date in the DDMMYY format</Desc></Arg>
<Arg Name=""EndRepFromDate"" Value="""" Type=""DateTime"" MaxLen=""10"" Format=""ddMMyy""><Desc>6 symbols for final date in the DDMMYY format</Desc></Arg>
<ArgsFormatRaw><![CDATA[ < ReadEJStorage [2]><;><'D'><;><StartRepFromDate ""DDMMYY""><;>  <EndRepFromDate ""DDMMYY""> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""true"" ACK_PLUS=""true"" />
</Command>
<Command Name=""InfoLastReceiptDuplicate"" CmdByte=""0x3A"">
<FPOperation>Informs about the issued document</FPOperation>
</Command>
<Command Name=""SetIdle_Timeout"" CmdByte=""0x4E"">
<FPOperation>Program device's idle timeout setting. Set timeout for closing the connection if there is an inactivity. Maximal value - 7200, minimal value 1. 0 is for never close the connection. This option can be used only if the device has LAN or WiFi. To apply use - SaveNetworkSettings()</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""I"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""IdleTimeout"" Value="""" Type=""Decimal_with_format"" MaxLen=""4"" Format=""0000""><Desc>4 symbols for Idle timeout in format ####</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'Z'><;><'I'><;><IdleTimeout[4]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadTCP_AutoStartStatus"" CmdByte=""0x4E"">
<FPOperation>Provides information about if the TCP connection autostart when the device enter in Line/Sale mode.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""2"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'Z'><;><'2'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""Z"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""2"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionTCPAutoStart"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol for TCP auto start option 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<ResFormatRaw><![CDATA[<'R'><;><'Z'><;><'2'><;><TCPAutoStart[1]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadGPRS_Password"" CmdByte=""0x4E"">
<FPOperation>Provides information about device's GPRS password.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'G'><;><'P'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""G"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""PassLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the GPRS password length</Desc></Res>
<Res Name=""Password"" Value="""" Type=""Text"" MaxLen=""100""><Desc>Up to 100 symbols for the device's GPRS password</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'G'><;><'P'><;><PassLength[1..3]><;><Password[100]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadServer_UsedComModule"" CmdByte=""0x4E"">
<FPOperation>Read device communication usage with server</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""E"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'S'><;><'E'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""E"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionModule"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""GSM"" Value=""0""/>
<Option Name=""LAN/WiFi"" Value=""1""/>
</Options>
<Desc>1 symbol with value: 
 - '0' - GSM 
 - '1' - LAN/WiFi</Desc>
</Res>
<ResFormatRaw><![CDATA[<'R'><;><'S'><;><'E'><;><Module [1]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadSpecificMessage"" CmdByte=""0x4E"">
<FPOperation>Reads specific message number</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""L"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""MessageNum"" Value="""" Type=""Text"" MaxLen=""2""><Desc>2 symbols for total number of messages</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'R'><;><'L'><;><MessageNum[2]> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""L"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""MessageNum"" Value="""" Type=""Text"" MaxLen=""2""><Desc>2 symbols for total number of messages</Desc></Res>
<Res Name=""DateTime"" Value="""" Type=""DateTime"" MaxLen=""10"" Format=""dd-MM-yyyy HH:mm""><Desc>Date Time parameter</Desc></Res>
<Res Name=""Type"" Value="""" Type=""Text"" MaxLen=""1""><Desc>1 symbol for type</Desc></Res>
<Res Name=""Code"" Value="""" Type=""Text"" MaxLen=""3""><Desc>3 symbols for code</Desc></Res>
<Res Name=""MessageText"" Value="""" Type=""Text"" MaxLen=""128""><Desc>Up to 128 symbols for message text</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'L'><;><MessageNum[2]><;> <DateTime ""DD-MM-YYYY HH:MM""> <;><Type[1]><;><Code[3]> <;><MessageText[128]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""SetHTTPS_Address"" CmdByte=""0x4E"">
<FPOperation>Programs server HTTPS address.</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""H"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""ParamLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for parameter length</Desc></Arg>
<Arg Name=""Address"" Value="""" Type=""Text"" MaxLen=""50""><Desc>50 symbols for address</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'S'><;><'H'><;><ParamLength[1..3]><;><Address[50]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""SetPINnumber"" CmdByte=""0x41"">
<FPOperation>Stores PIN number in operative memory.</FPOperation>
<Args>
<Arg Name=""Password"" Value="""" Type=""Text"" MaxLen=""6""><Desc>6-symbols string</Desc></Arg>
<Arg Name="""" Value=""1"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""PINnum"" Value="""" Type=""Text"" MaxLen=""11""><Desc>11 symbols for PIN registration number</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <Password[6]> <;> <'1'> <;> <PINnum[11]> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadOrStoreInvoiceCopy"" CmdByte=""0x7C"">
<FPOperation>Read/Store Invoice receipt copy to External USB Flash memory, External SD card.</FPOperation>
<Args>
<Arg Name=""OptionInvoiceCopy"" Value="""" Type=""Option"" MaxLen=""2"">
<Options>
<Option Name=""Reading"" Value=""J0""/>
<Option Name=""Storage in External SD card memory"" Value=""J4""/>
<Option Name=""Storage in External USB Flash memory."" Value=""J2""/>
</Options>
<Desc>2 symbols for destination: 
 - 'J0' - Reading  
 - 'J2' - Storage in External USB Flash memory. 
 - 'J4' - Storage in External SD card memory</Desc>
</Arg>
<Arg Name="""" Value=""I"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""CUInvoiceNum"" Value="""" Type=""Text"" MaxLen=""10""><Desc>10 symbols for Invoice receipt Number.</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <OptionInvoiceCopy[2]><;><'I'><;> <CUInvoiceNum[10]>  ]]></ArgsFormatRaw>
</Args>
<Response ACK=""true"" ACK_PLUS=""true"" />
</Command>
<Command Name=""StartLANtest"" CmdByte=""0x4E"">
<FPOperation>Start LAN test on the device the result</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'T'><;><'T'> ]]></ArgsFormatRaw>
</Args>
</Command>
<Command Name=""ReadDeviceModuleSupport"" CmdByte=""0x4E"">
<FPOperation>FlagsModule is a char with bits representing modules supported by the device.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""D"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""D"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'D'><;><'D'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""D"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""D"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""OptionLAN"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol for LAN suppor 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<Res Name=""OptionWiFi"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol for WiFi support 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<Res Name=""OptionGPRS"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>1 symbol for GPRS support 
- '0' - No 
 - '1' - Yes 
BT (Bluetooth) 1 symbol for Bluetooth support 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<Res Name=""OptionBT"" Value="""" Type=""Option"" MaxLen=""1"">
<Options>
<Option Name=""No"" Value=""0""/>
<Option Name=""Yes"" Value=""1""/>
</Options>
<Desc>(Bluetooth) 1 symbol for Bluetooth support 
- '0' - No 
 - '1' - Yes</Desc>
</Res>
<ResFormatRaw><![CDATA[<'R'><;><'D'><;><'D'><;><LAN[1]><;><WiFi>[1]><;><GPRS>[1]><;><BT[1]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadWiFi_NetworkName"" CmdByte=""0x4E"">
<FPOperation>Provides information about WiFi network name where the device is connected.</FPOperation>
<Args>
<Arg Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<ArgsFormatRaw><![CDATA[ <'R'><;><'W'><;><'N'> ]]></ArgsFormatRaw>
</Args>
<Response ACK=""false"">
<Res Name="""" Value=""R"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""W"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name="""" Value=""N"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Res Name=""WiFiNameLength"" Value="""" Type=""Decimal"" MaxLen=""3""><Desc>Up to 3 symbols for the WiFi name length</Desc></Res>
<Res Name=""WiFiNetworkName"" Value="""" Type=""Text"" MaxLen=""100""><Desc>(Name) Up to 100 symbols for the device's WiFi network name</Desc></Res>
<ResFormatRaw><![CDATA[<'R'><;><'W'><;><'N'><;><WiFiNameLength[1..3]><;><WiFiNetworkName[100]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""ReadVersion"" CmdByte=""0x21"">
<FPOperation>Provides information about the device version.</FPOperation>
<Response ACK=""false"">
<Res Name=""Version"" Value="""" Type=""Text"" MaxLen=""30""><Desc>Up to 30 symbols for Version name and Check sum</Desc></Res>
<ResFormatRaw><![CDATA[<Version[30]>]]></ResFormatRaw>
</Response>
</Command>
<Command Name=""RawWrite"" CmdByte=""0xFE"">
<FPOperation> Writes raw bytes to FP </FPOperation>
<Args>
<Arg Name=""Bytes"" Value="""" Type=""Base64"" MaxLen=""5000""><Desc>The bytes in BASE64 ecoded string to be written to FP</Desc></Arg>
</Args>
</Command>
<Command Name=""SetTime_ThresholdMinutes"" CmdByte=""0x4E"">
<FPOperation>Programs time threshold minutes</FPOperation>
<Args>
<Arg Name="""" Value=""P"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""S"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name="""" Value=""T"" Type=""OptionHardcoded"" MaxLen=""1"" />
<Arg Name=""Value"" Value="""" Type=""Decimal"" MaxLen=""5""><Desc>Up to 5 symbols for value</Desc></Arg>
<ArgsFormatRaw><![CDATA[ <'P'><;><'S'><;><'T'><;><Value[1..5]> ]]></ArgsFormatRaw>
</Args>
</Command>
</Defs>
";
#endregion
    }
}
