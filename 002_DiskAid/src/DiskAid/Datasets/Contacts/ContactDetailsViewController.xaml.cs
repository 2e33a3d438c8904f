/*
 * Shows one contact in a details pane. DisplayContactDetails fills image, header and list state
 * from a Contact, or resets it all when given null. It sets ContactImageNamed and HasCustomImage
 * first because _CreateSquareContactImage reads them to build a center-cropped square picture. The
 * header is built as a stack of read-only text boxes, one per non-empty name group. Details and
 * the note are fed to two list views through collection views over private observable collections.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using DiskAid.Helpers;
using NORSANEX;
using NORSANEX.Helpers;
using Externals.Helpers;
using Image = Externals.Helpers.Image;

namespace DiskAid.Datasets.Contacts {
	public partial class ContactDetailsViewController {
		/// <summary>
		/// Row item for the note list. Its label text is localized once in a static field and
		/// shared by every instance.
		/// </summary>
		private class ContactDetailNote {
			public string Label { get { return _Label; } }
			public string DisplayedValue { get; set; }

			public ContactDetailNote(string value = null) {
				DisplayedValue = value;
			}   // Constructor

			public static string _Label = L10N.Localize("ContactDataSetNote");
		}   // ContactDetailNote

		public static readonly DependencyProperty ContactImageNamedProperty = DependencyProperty.Register("ContactImageNamed", typeof(string), typeof(ContactDetailsViewController), new PropertyMetadata(null));
		public string ContactImageNamed {
			get { return (string)GetValue(ContactImageNamedProperty); }
			set { SetValue(ContactImageNamedProperty, value); }
		}   // ContactImageNamed

		/// <summary>
		/// Collapsed before any contact is shown. A null contact later sets it to Hidden, which in
		/// WPF keeps the line's layout space, unlike Collapsed.
		/// </summary>
		public static readonly DependencyProperty SeparationLineVisibilityProperty = DependencyProperty.Register("SeparationLineVisibility", typeof(Visibility), typeof(ContactDetailsViewController), new PropertyMetadata(Visibility.Collapsed));
		public Visibility SeparationLineVisibility {
			get { return (Visibility)GetValue(SeparationLineVisibilityProperty); }
			set { SetValue(SeparationLineVisibilityProperty, value); }
		}   // SeparationLineVisibility

        /// <summary>
        /// Default views over the private collections below. They stay null in the designer because
        /// the constructor skips creating them there.
        /// </summary>
        public ListCollectionView ContactDetailsCollectionView { get; private set; }
        public ListCollectionView ContactDetailNoteCollectionView { get; private set; }

		private ListViewBehavior _DetailsListViewBehavior;
		private ListViewBehavior _DetailNoteListViewBehavior;

		public static readonly DependencyProperty HasCustomImageProperty = DependencyProperty.Register("HasCustomImage", typeof(bool), typeof(ContactDetailsViewController), new PropertyMetadata(false));
		public bool HasCustomImage {
			get { return (bool)GetValue(HasCustomImageProperty); }
			set { SetValue(HasCustomImageProperty, value); }
		}   // HasCustomImage

		public static readonly DependencyProperty SquareContactImageProperty = DependencyProperty.Register("SquareContactImage", typeof(BitmapSource), typeof(ContactDetailsViewController), new PropertyMetadata(null));
		public BitmapSource SquareContactImage {
			get { return (BitmapSource)GetValue(SquareContactImageProperty); }
			set { SetValue(SquareContactImageProperty, value); }
		}   // SquareContactImage

		private ObservableCollection<ContactDetail> _ContactDetailsCollection = new ObservableCollection<ContactDetail>();
		private ObservableCollection<ContactDetailNote> _ContactDetailNoteCollection = new ObservableCollection<ContactDetailNote>();

		public ContactDetailsViewController() {
			if (!DesignerProperties.GetIsInDesignMode(this)) {
				ContactDetailsCollectionView = CollectionViewSource.GetDefaultView(_ContactDetailsCollection) as ListCollectionView;
                ContactDetailNoteCollectionView = CollectionViewSource.GetDefaultView(_ContactDetailNoteCollection) as ListCollectionView;
			}   // if

            Initialized += _ContactDetailsViewController_OnInitialized;

            InitializeComponent();
		}   // Constructor

		#region Control events
		private void _ContactDetailsViewController_OnInitialized(object sender, EventArgs e) {
            // Runs after InitializeComponent, so the named list views from XAML exist. The handler
            // then detaches itself so the behaviors are created only once.
            _DetailsListViewBehavior = new ListViewBehavior(_DetailsListView, ContactDetailsCollectionView);
            _DetailNoteListViewBehavior = new ListViewBehavior(_DetailNoteListView, ContactDetailNoteCollectionView);

            Initialized -= _ContactDetailsViewController_OnInitialized;
		}   // _ContactDetailsViewController_OnInitialized
		#endregion

		#region Methods
		public void DisplayContactDetails(Contact contact) {
			// A null contact clears every bound property, both lists and the header lines, leaving
			// an empty pane.
			if (contact == null) {
				ContactImageNamed = "";
				SquareContactImage = null;
				SeparationLineVisibility = Visibility.Hidden;
				HasCustomImage = false;

				_ContactDetailsCollection.Clear();
				_ContactDetailNoteCollection.Clear();
				_DetailsHeaderStackPanel.Children.Clear();
				return;
			}   // if 

			ContactImageNamed = contact.ContactImageNamed;
			SeparationLineVisibility = Visibility.Visible;
			// Any non-empty ImagePath marks the image as custom. The square image is then decoded
			// from ContactImageNamed.
			HasCustomImage = contact.ImagePath != "";
			
			_CreateSquareContactImage();
			_SetDetailsHeaderTextBlock(contact);

			_ContactDetailsCollection.Clear();
			_ContactDetailNoteCollection.Clear();
			foreach (ContactDetail detail in contact.Details) {
				_ContactDetailsCollection.Add(detail);
			}   // foreach

			// Exactly one note row is always added, even when the note is null or empty.
			_ContactDetailNoteCollection.Add(new ContactDetailNote(contact.Note));
		}   // DisplayContactDetails

        private void _SetDetailsHeaderTextBlock(Contact contact) {
			// Nickname, JobTitle and Department must be non-null, since their Length is read. For
			// example, JobTitle "Manager" and Department "Sales" give "Manager - Sales". If only
			// one is set, it is used alone; if neither is set, the result is empty.
			string nickname = (contact.Nickname.Length == 0) ? "" : "\"" + contact.Nickname + "\"";
			string company = (contact.JobTitle.Length > 0 && contact.Department.Length > 0) ? contact.JobTitle + " - " + contact.Department : ((contact.JobTitle.Length > 0) ? contact.JobTitle : ((contact.Department.Length > 0) ? contact.Department : ""));

			string[][] components;
			// Each inner array becomes one header line. Companies lead with the organization and
			// put names and phonetics on one line. People lead with the name, then phonetics,
			// nickname and job, with the organization last.
			if (contact.ContactKind == Contact.Kind.KindCompany) {
				components = new[] {new[] {contact.Organization}, new[] {contact.Prefix, contact.FirstName, contact.MiddleName, contact.LastName, contact.Suffix, contact.FirstPhonetic, contact.MiddlePhonetic, contact.LastPhonetic}, new[] {nickname}, new[] {company}};
			} else {
				components = new[] {new[] {contact.Prefix, contact.FirstName, contact.MiddleName, contact.LastName, contact.Suffix}, new[] {contact.FirstPhonetic, contact.MiddlePhonetic, contact.LastPhonetic}, new[] {nickname}, new[] {company}, new[] {contact.Organization}};
			}   // if, else

			_DetailsHeaderStackPanel.Children.Clear();
			int i = 0;
			foreach (string[] component in components) {
				int j = 0;
				string toLabel = "";
				foreach (string str in component) {
					if (str.Length > 0) {
						// j is always below the count inside this loop, so every non-empty piece
						// gets a trailing space. The regex below strips it: {"Dr.", "John", "",
						// "Smith", ""} builds "Dr. John Smith " and ends as "Dr. John Smith".
						toLabel += str + ((j < component.Count()) ? " " : "");
					}   // if
					j++;
				}   // foreach

				// Runs of spaces collapse to one and trailing spaces are removed. Lines left empty
				// after this are not added.
				if ((toLabel = Regex.Replace(Regex.Replace(toLabel, "  +", " "), " +$", "")) != "") {
					_DetailsHeaderStackPanel.Children.Add(new TextBox {
                        Text = toLabel,
                        FontSize = 16,
						FontWeight = i == 0 ? FontWeights.Bold : FontWeights.Normal,
						BorderThickness = new Thickness(0, 0, 0, 0),
						IsReadOnly = true
					});
				}	// if

				// i counts components, not added lines, so if the first group is empty, no header
				// line is bold.
				i++;
			}   // foreach
		}   // _SetDetailsHeaderTextBlock

		/// <summary>
		/// For a custom image, the shorter side is decoded to 96 pixels, then the center square is
		/// cropped. A 200x100 original decodes to 192x96 and is cropped at (48, 0, 96, 96). A
		/// 100x200 original decodes to 96x192 and is cropped at (0, 48, 96, 96).
		/// </summary>
		public void _CreateSquareContactImage() {
			BitmapSource originalImage = Image.ImageNamed(ContactImageNamed, 64, null);
			try {   // Try load and crop original file image into a square image
				if (HasCustomImage) {
					var sourceBitmap = new BitmapImage();
					var croppedBitmap = new CroppedBitmap();

					sourceBitmap.BeginInit();
					sourceBitmap.UriSource = new Uri(ContactImageNamed);
					// Orientation is judged from the 64-pixel image returned by ImageNamed, not
					// from the decoded file.
					if (originalImage.Height > originalImage.Width) {   // portrait image
						sourceBitmap.DecodePixelWidth = 96;
					} else {											// square or landscape image
						sourceBitmap.DecodePixelHeight = 96;
					}   // if else
					sourceBitmap.EndInit();

					var sideLength = Math.Min(sourceBitmap.PixelWidth, sourceBitmap.PixelHeight);
					croppedBitmap.BeginInit();
					croppedBitmap.Source = sourceBitmap;
					croppedBitmap.SourceRect = new Int32Rect((sourceBitmap.PixelWidth - sideLength) / 2, (sourceBitmap.PixelHeight - sideLength) / 2, sideLength, sideLength);
					croppedBitmap.EndInit();

					SquareContactImage = croppedBitmap;
				} else {									// Use default image loaded with ImageNamed
					SquareContactImage = originalImage;
				}   // if else
			} catch {   // cannot find any image source for the asset
				SquareContactImage = Image.ImageNamed(Image.DefaultFallBackImage.ImageName);
			}   // try catch
		}   // _CreateSquareContactImage
		#endregion
	}   // ContactDetailsViewController
}   // DiskAid.Datasets.Contacts
