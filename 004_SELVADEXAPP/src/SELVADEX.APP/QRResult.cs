/*
 * Plain data holder pairing a QR type with its content text, plus a secondary content string that
 * neither constructor sets.
 */
using System;

namespace SELVADEX.APP
{
    public class QRResult
    {
        public QRResult() { }

        public QRResult(QRType type, string content) {
            Type = type;
            Content = content; 
        }

        public QRType Type { get; set; }
        public string Content { get; set; }
        public string subContent { get; set; }
    }
} 
