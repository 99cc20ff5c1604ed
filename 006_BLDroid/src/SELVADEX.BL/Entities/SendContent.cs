/*
 * An item to send, stored as a row with its SendType, a title, data of up to 5000 characters, a
 * creation time and a SendState.
 */
using JG.AppCore.SQLite;
using System;

namespace SELVADEX.BL
{
    public class SendContent
    {
        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        public SendType Type { get; set; }

        [MaxLength(500)]
        public string Title { get; set; }

        [MaxLength(5000)]
        public string Data { get; set; }

        public DateTime CreateDate { get; set; }

        public SendState State { get; set; }
    }
}
