/*
 * Static factories that build PM messages and their content objects for locally created messages.
 * Each fills only the fields it sets and leaves the rest at their defaults.
 */
using System;

using SELVADEX.BL;

namespace SELVADEX.APP
{
	/// <summary>
	/// 消息的一些Model创建器
	/// </summary>
	public class PMEntityCreater
	{
		#region Model Creator

		public static PM CreatePm (long pmsid, string userName, DateTime sendDate, long sendUserId, string headPic)
		{
			PM pm = new PM ();

			pm.PMSID = pmsid;
			pm.UserName = userName;
			pm.SendDate = sendDate;
			pm.SendUserID = sendUserId;
			pm.HeadPic = headPic;
			
			return pm;
		}

		#endregion
		
		public static TextContent GetTextContent (string content)
		{
			TextContent textContent = new TextContent ();
			textContent.Desc = content;
			// Thumbnail and title are set to empty strings rather than left null.
			textContent.ThumbImg = "";
			textContent.Title = "";
			return textContent;
		}

		public static ImageContent GetLocalImageContent (string url)
		{
			ImageContent imageContent = new ImageContent ();
			imageContent.LocalUrl = url;
		
			return imageContent;
		}

		public static VoiceContent GetLocalVoiceContent (string dataurl, int length)
		{
			VoiceContent voiceContent = new VoiceContent ();
			voiceContent.LocalDataUrl = dataurl;
			voiceContent.Length = length;
				
			return voiceContent;
		}

		public static VideoContent GetLocalVideoContent (string dataurl)
		{
			VideoContent videoContent = new VideoContent ();
			videoContent.LocalDataUrl = dataurl;

			// The thumbnail path is derived from the video path, e.g. "/x/clip.mp4" gives
			// "/x/clip.jpg". Every ".mp4" in the string is replaced, and a path without one is
			// used unchanged as the thumbnail path.
			videoContent.LocalThumbUrl = dataurl.Replace (".mp4", ".jpg");
				
			return videoContent;
		}
	}
}
