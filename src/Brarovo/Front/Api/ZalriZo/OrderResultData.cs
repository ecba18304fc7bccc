/*
 * Plain holder for the printer's PIN, serial number, QR code, time and invoice number, with no
 * logic.
 */
using System;

namespace Brarovo.Front.Api.ZalriZo
{
    class OrderResultData
    {
		public string PINNumber { get; set; }
		public string SerialNumber { get; set; }
		public string QRCode { get; set; }
		public DateTime DTPrinter { get; set; }
		// Номер накладной FF *
		public string InvoiceNum { get; set; }
	}
}
