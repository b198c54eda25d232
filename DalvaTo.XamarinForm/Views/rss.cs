/*
 * Downloads an RSS document over HTTP and builds one item view model per item element of its
 * channel, also setting the feed's Title. GetData starts the request, and the response callback
 * parses the XML and fills the list. It then waits on the request's wait handle and a fixed delay
 * before returning that list.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.IO;
using DalvaTo.XamarinForm.ViewModels;


namespace DalvaTo.XamarinForm.Views
{
//获取资讯
	public class RssFeedViewModel : ListViewModelBase<RssItemViewModel, string>
	{
		string url,title;
		public string Url
		{
			get { return url; }
			set
			{
				this.SetProperty(ref url, value, nameof(Url));
			}
		}

		public string Title
		{
			get { return title; }
			set
			{
				this.SetProperty(ref title, value, nameof(Title));
			}
		}

		/// <summary>
		/// The list is replaced inside the callback, so the caller gets the parsed items or, if the
		/// request or parsing failed, the empty list created first.
		/// </summary>
		protected override List<RssItemViewModel> GetData(string url)
		{
			List<RssItemViewModel> list = new List<RssItemViewModel>();
			WebRequest wb = WebRequest.CreateHttp(url);


			wb.BeginGetResponse(
						delegate(IAsyncResult args)
						{
							// Expects an RSS 2.0 layout with rss/channel at the root. A missing
							// element makes the chained Element calls throw; the list stays empty.
							try
							{
							var channel = XDocument.Parse(new StreamReader(wb.EndGetResponse(args).GetResponseStream()).ReadToEnd()).Element("rss").Element("channel");

							Title = channel.Element("title").Value;

							list = channel.Elements("item").Select(element => new RssItemViewModel(element)).ToList();

							}
							catch (Exception)
							{
							}
							finally
							{
							// Sits in finally so that IsRefreshing is cleared on both success and
							// failure.
							IsRefreshing = false;
							}
						}, null).AsyncWaitHandle.WaitOne();
			
			Task.Delay(10000).Wait();   
			return list;
		}
	}

	public class RssItemViewModel
	{
		/// <summary>
		/// The title, description, link and pubDate children are required, and a missing one throws
		/// a NullReferenceException. The thumbnail is optional.
		/// </summary>
		public RssItemViewModel(XElement element)
		{
			Xamarin.Forms.Picker p = new Xamarin.Forms.Picker();
			Title = element.Element("title").Value;
			Description = element.Element("description").Value;
			Link = element.Element("link").Value;
			PubDate = element.Element("pubDate").Value;
			// The name is qualified with the Media RSS namespace, so an unqualified thumbnail
			// element is not matched.
			var thumbnailElement = element.Element("{http://search.yahoo.com/mrss/}thumbnail");
			if (thumbnailElement != null)
			{
				Thumbnail = thumbnailElement.Attribute("url").Value;
			}
		}

		public string Title
		{
			get;
			protected set;
		}

		public string Description
		{
			get;
			protected set;
		}

		public string Link
		{
			get;
			protected set;
		}

		public string PubDate
		{
			get;
			protected set;
		}

		public string Thumbnail
		{
			get;
			protected set;
		}
	}
}
