/*
 * Builds QR code text for contacts, contact groups, companies and MP records. Each method formats
 * a custom-scheme vcard URL from the record's fields and cuts the description to DescLength
 * characters. It then passes the URL to EncodeSELVADEXStr, which appends it as the url parameter
 * of a fixed web address.
 */
using System;
using System.Net.Http;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class QrCodeBL : BLBase
    {
        /// <summary>
        /// Longer descriptions are cut; a 75-character description keeps its first 60 characters.
        /// </summary>
        const int DescLength = 60;

        static QrCodeBL mQrCodeBL;

        public static QrCodeBL GetInstance()
        {
            if (mQrCodeBL == null)
            {
                mQrCodeBL = new QrCodeBL();
            }
            return mQrCodeBL;
        }

        public string GetQrContact(ContactUserInfo contact)
        {
            // A contact without a user ID yields an empty string instead of QR text.
            if (!contact.HasUserID())
            {
                return "";
            }

            var desc = contact.GetUserDesc();
            if (!String.IsNullOrEmpty(desc) && desc.Length > DescLength)
            {
                desc = desc.Substring(0, DescLength);
            }
            var contentUrl = String.Format("selvadex://vcard?type=contact&userid={0}&username={1}&usercode={2}&desc={3}&region={4}",
                contact.GetUserID(), contact.GetUserName(), contact.GetUserCode(),  desc, contact.GetRegionName());

            return EncodeSELVADEXStr(contentUrl);
        }

        public string GetQrContactGroup(ContactGroup contactGroup)
        {
            var desc = contactGroup.GetRemarkTitle();
            if (!String.IsNullOrEmpty(desc) && desc.Length > DescLength)
            {
                desc = desc.Substring(0, DescLength);
            }
            var contentUrl = String.Format("selvadex://vcard?type=contactgroup&groupno={0}&groupname={1}&desc={2}",
                contactGroup.GroupNo, contactGroup.GroupName, desc);

            return EncodeSELVADEXStr(contentUrl);
        }

        public string GetQrCompany(Company company)
        {
            // Uses CompanySName when CompanyName is null or empty, and an empty string when both
            // are missing.
            var compName = !String.IsNullOrEmpty(company.CompanyName) ? company.CompanyName : (company.CompanySName??"");
            var desc = company.GetRemarkTitle();
            if (!String.IsNullOrEmpty(desc) && desc.Length > DescLength)
            {
                desc = desc.Substring(0, DescLength);
            }
            var contentUrl = String.Format("selvadex://vcard?type=company&companyno={0}&companyname={1}&desc={2}&region={3}",
                company.CompanyNo, compName, desc, company.RegionName??"");

            return EncodeSELVADEXStr(contentUrl);
        }

        public string GetQrMP(MP mp)
        {
            // The numeric MPAccountID, rendered as text, becomes the mpflag value.
            long mpFlag = mp.MPAccountID;
            string mpFlagStr = mpFlag.ToString();
            string desc = mp.Description ?? "";
            if (!String.IsNullOrEmpty(desc) && desc.Length > DescLength)
            {
                desc = desc.Substring(0, DescLength);
            }
            var contentUrl = String.Format("selvadex://vcard?type=mp&mpflag={0}&mpname={1}&desc={2}&region={3}",
                mpFlagStr, mp.MPName ?? "", desc, mp.RegionDesc ?? "");

            return EncodeSELVADEXStr(contentUrl);
        }

        string EncodeSELVADEXStr(string str)
        {
            int idx = str.ToLower().IndexOf("selvadex://");
            return "http://www.qrlink.example/r.html?url=" + str;
        }
    }
}
