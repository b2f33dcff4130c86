// The layout of the access/consumption QR codes is the maker's and is not known: nothing in the tree
// makes such a code or reads its fields (the one QR code the tree builds is a document's tax code,
// Documento.QRCodeString). No code reads as valid here (as with the licence keys), so nothing can be
// let in by a made-up code, and the barcode reader (BarcodeAcessos) drops every code it reads.
using System;
using System.Collections.Generic;

namespace BusinessLayer.QRCode
{
    /// <summary>
    /// Reads the access and consumption QR codes shown to the barcode reader. Their layout is the
    /// maker's and is not known here, so no code is readable: GetValues refuses every code, as an
    /// unreadable code is refused (the caller logs it and drops it).
    /// </summary>
    public static class QRCodeAccess
    {
        /// <summary>
        /// The key (user or consumption ID) and the time a code carries.
        /// </summary>
        public static KeyValuePair<long, DateTime> GetValues(string code)
        {
            throw new FormatException("QR code not readable: " + code);
        }

        /// <summary>
        /// What a code is for.
        /// </summary>
        public static QRCodeType GetQRCodeType(string code)
        {
            throw new FormatException("QR code not readable: " + code);
        }
    }
}
