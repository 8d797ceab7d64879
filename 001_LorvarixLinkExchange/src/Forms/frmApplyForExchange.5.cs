/*
 * Static helpers for the apply-for-exchange dialog. Each takes its arguments as plain objects,
 * casts them to the concrete type and forwards one call or reads or writes one property. They
 * cover control layout, the apply-site API request, the SEO and matching-requirement fields of its
 * response, setters on the user's own site entry, string and combo-box operations, and closing the
 * form. None of them holds state, so they can be called in any order. Every argument must really
 * be of the type it is cast to, or the cast throws InvalidCastException. NoInlining stops the JIT
 * from folding a helper into its caller.
 */
using Lorvarix.Common;
using Lorvarix.CommonUi;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.User;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Utility.LinkExchange.Common;
using CCWin;
using CNPOPSOFT.Controls;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WinCommon.Api.UpdateService;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
	public partial class frmApplyForExchange : CCSkinMain
	{
		/// <summary>
		/// Forces an immediate layout pass on the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CallPerformLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// With performLayout true, pending layout requests run at once. With false they stay
		/// queued until the next layout pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CallResumeLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallGetApplySiteInfo(object request)
		{
			// The response comes back typed as object. The getters below only work on it if it is
			// a LinkApplySiteResponseInfo.
			return LinkSiteApi.GetApplySiteInfo((LinkApplySiteRequestInfo)request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSo360Shoulu(object info)
		{
			return ((LinkApplySiteResponseInfo)info).So360_Shoulu;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallDisplayValue(int value)
		{
			// Returns whatever SeoDataDisplay.DisplayValue produces for the raw count, boxed as
			// object.
			return SeoDataDisplay.DisplayValue(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallFormat(object format, object args)
		{
			// args must already be an object[]. A single non-array value is not wrapped and throws
			// on the cast.
			return Extension.format((string)format, (object[])args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetBaiduRank(object info)
		{
			// BaiduRank, GooglePR and ExportLinkNum are short fields, unlike the int counts read
			// by the neighbouring getters.
			return ((LinkApplySiteResponseInfo)info).BaiduRank;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBaiduShoulu(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Baidu_Shoulu;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLorvarixWordsNum(object info)
		{
			return ((LinkApplySiteResponseInfo)info).LorvarixWordsNum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetExchangeSuccessTimes(object info)
		{
			return ((LinkApplySiteResponseInfo)info).ExchangeSuccessTimes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetExportLinkNum(object info)
		{
			return ((LinkApplySiteResponseInfo)info).ExportLinkNum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetGooglePR(object info)
		{
			return ((LinkApplySiteResponseInfo)info).GooglePR;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSiteName(object info)
		{
			return ((LinkApplySiteResponseInfo)info).SiteName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResponseName(object info)
		{
			// Casts only to LinkBaseResponseInfo, so this accepts any response of that type or a
			// subclass, not just the apply-site response.
			return ((LinkBaseResponseInfo)info).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastUpdateTime(object info)
		{
			return ((LinkApplySiteResponseInfo)info).LastUpdateTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float GetUserCredit(object info)
		{
			// UserCredit is a float, the only non-integer figure read from the response here.
			return ((LinkApplySiteResponseInfo)info).UserCredit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMatchingSo360Shoulu(object info)
		{
			// The Matching_ getters read the requirement values from the same response object as
			// the site's own figures above.
			return ((LinkApplySiteResponseInfo)info).Matching_So360Shoulu;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMatchingBaiduShoulu(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_BaiduShoulu;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMatchingLorvarixWordsNum(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_LorvarixWordsNum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMatchingExportLinkNum(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_ExportLinkNum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetMatchingGooglePR(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_GooglePR;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetMatchingBaiduRank(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_BaiduRank;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMatchingWebSiteType(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_WebSiteType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallSplit(object text, object separators, StringSplitOptions options)
		{
			// With RemoveEmptyEntries, "a,,b" split on "," gives ["a","b"]. With None it gives
			// ["a","","b"].
			return ((string)text).Split((string[])separators, options);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallRemove(object text, int startIndex)
		{
			// Keeps the characters before startIndex: "abcdef" with 3 gives "abc". A startIndex
			// past the string's length throws ArgumentOutOfRangeException.
			return ((string)text).Remove(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetMatchingBaiduRankPage(object info)
		{
			// Each _Page getter reads its own field of the response. None of them is computed from
			// the matching non-page value.
			return ((LinkApplySiteResponseInfo)info).Matching_BaiduRank_Page;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetMatchingGooglePRPage(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_GooglePR_Page;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetMatchingBaiduIsShouPage(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_BaiduIsShou_Page;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMatchingExportLinkNumPage(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_ExportLinkNum_Page;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMatchingBackLinkNumPage(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_BackLinkNum_Page;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMatchingWebSiteTypePage(object info)
		{
			return ((LinkApplySiteResponseInfo)info).Matching_WebSiteType_Page;
		}

		/// <summary>
		/// The three setters fill one LinkApplySite_MySiteUrl entry. A null value stays null after
		/// the string cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMySiteName(object site, object value)
		{
			((LinkApplySite_MySiteUrl)site).SiteName = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMySiteUrl(object site, object value)
		{
			((LinkApplySite_MySiteUrl)site).SiteUrl = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMySiteSuperApply(object site, bool value)
		{
			((LinkApplySite_MySiteUrl)site).SuperApply = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallGetUrlPath(object url)
		{
			// The URL is cast to string before DomainHelper.GetUrlPath sees it, so any other
			// argument type fails here first.
			return DomainHelper.GetUrlPath((string)url);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboItem(object items, int index)
		{
			// An index outside 0 to Count-1 throws ArgumentOutOfRangeException. Pair this with
			// GetComboItemCount to stay in range.
			return ((ComboBox.ObjectCollection)items)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedIndex(object control, int index)
		{
			((ListControl)control).SelectedIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetComboItemCount(object items)
		{
			return ((ComboBox.ObjectCollection)items).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMyFirstUrlKeyWords(object info)
		{
			return ((LinkApplySiteResponseInfo)info).MyFirstUrlKeyWords;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CallReplace(object text, object oldValue, object newValue)
		{
			// Replaces every occurrence, not just the first. A null oldValue throws
			// ArgumentNullException, while a null newValue deletes the matches.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CallStopLoading(object loadingCircle)
		{
			((LoadingCircle)loadingCircle).StopLoading();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetResponseId(object info)
		{
			// Like GetResponseName, this reads through the base response type.
			return ((LinkBaseResponseInfo)info).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetLinkType(object info)
		{
			return ((LinkApplySiteResponseInfo)info).LinkType;
		}

		/// <summary>
		/// On a form shown with ShowDialog, setting DialogResult to anything but None ends the
		/// dialog without a separate Close call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object form, DialogResult result)
		{
			((Form)form).DialogResult = result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CallClose(object form)
		{
			((Form)form).Close();
		}

		/// <summary>
		/// Empties the list in place. Any other reference to the same list sees it cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearList(object list)
		{
			((List<string>)list).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			// string.Concat treats null arguments as empty, so ("a", null, "b", "c") gives "abc".
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}
	}
}
