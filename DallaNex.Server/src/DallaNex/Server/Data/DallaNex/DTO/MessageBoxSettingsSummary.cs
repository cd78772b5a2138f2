/*
 * Represents one message-box setting for display and editing: an identifier, a localized
 * description and a flag for whether the message is shown. The attributes place Description before
 * IsMessageShown, and only the flag is marked editable.
 */
using System;
using System.Data;

using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Data.Core.DTO;

using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Common.Attributes.Controls;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	public class MessageBoxSettingsSummary : GenericBaseDTO
	{
		#region Constructor
		public MessageBoxSettingsSummary()
		{
		}

		public MessageBoxSettingsSummary(string id, bool isMessageShown)
		{
			_Id = id;
			// The id doubles as the localization key, and the text is looked up once, here; the
			// parameterless constructor leaves Description null.
			_Description = LocalizationManager.GetLocalizedText(id); 
			_IsMessageShown = isMessageShown;
		}
		#endregion

		#region Properties
		private bool _IsMessageShown;
		private string _Description;

		//summary properties
		[EditControlWidth(200)]
		[Visible]
		[UseMemoField]
		[Sort(0)]
		public String Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		[Visible]
		[HideCaption]
		[Editable]
		[Sort(1)]
		[EditControlWidth(50, true)]
		public Boolean IsMessageShown
		{
			get { return _IsMessageShown; }
			set { _IsMessageShown = value; }
		}
		#endregion

		#region Public methods		
		/// <summary>
		/// Writes only Id and IsMessageShown into the row and leaves Description out; the row must
		/// already have columns with exactly those names.
		/// </summary>
		public virtual void ConvertToDataRowView(DataRowView dataRowView)
		{
			dataRowView["Id"] = Id;
			dataRowView["IsMessageShown"] = IsMessageShown;
		}
		#endregion

		public override String ToString()
		{
			return string.Format("{0} / {1} / {2}", Id, Description, IsMessageShown);
		}

		#region Static members
		public static string IsMessageShownPropertyName = "IsMessageShown";
		#endregion
	}
}
