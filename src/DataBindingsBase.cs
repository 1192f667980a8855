using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Shared;
using Infragistics.Win.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	#region DataBindingsBase

	/// <summary>
	/// Base class of the objects which bind the items of an <see cref="UltraCalendarInfo"/> to a data source.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// One item is created for each row of the bound list. The value of a property is read from the field named
	/// by its "member" property, or by the property's own name when that is not set; a property without a field
	/// of its own is read from the serialized value in the AllPropertiesMember field. Setting a property of an
	/// item writes the value back to the row.
	/// </p>
	/// </remarks>
	public abstract class DataBindingsBase : SubObjectBase
	{
		#region Private members

		private UltraCalendarInfo				ownerCalendarInfo	= null;
		private string[]						propertyNames		= null;
		private object							dataSource			= null;
		private string							dataMember			= null;
		private IList							boundList			= null;
		private PropertyDescriptorCollection	itemProperties		= null;
		private ArrayList						rowItems			= new ArrayList();

		#endregion // Private members

		#region Constructor

		/// <summary>
		/// count must cover every value of the subclass's property id enum, because propertyNames
		/// is indexed by the numeric value of the id.
		/// </summary>
		internal DataBindingsBase(UltraCalendarInfo ownerCalendarInfo, int count)
		{
			this.ownerCalendarInfo = ownerCalendarInfo;
			this.propertyNames = new string[count];
		}

		#endregion // Constructor

		#region Properties

		internal UltraCalendarInfo OwnerCalendarInfo
		{
			get { return this.ownerCalendarInfo; }
		}

		internal string[] PropertyNames
		{
			get { return this.propertyNames; }
		}

		internal abstract DataBoundItemsBase ItemList { get; }

		/// <summary>
		/// Gets or sets the data source to which the items are bound.
		/// </summary>
		[DefaultValue(null)]
		public object DataSource
		{
			get { return this.dataSource; }
			set
			{
				// This compares references, so assigning the same instance again does not rebind,
				// but an equal, different object does.
				if (value != this.dataSource)
				{
					// Bind runs before the notification so that listeners already see the new
					// items.
					this.Bind(value, this.dataMember);
					this.NotifyPropChange(PropertyIds.DataSource);
				}
			}
		}

		/// <summary>
		/// Gets or sets the list of the <see cref="DataSource"/> to which the items are bound.
		/// </summary>
		[DefaultValue(null)]
		public string DataMember
		{
			get { return this.dataMember; }
			set
			{
				// String comparison is by value, so setting the same text again does nothing.
				if (value != this.dataMember)
				{
					this.Bind(this.dataSource, value);
					this.NotifyPropChange(PropertyIds.DataMember);
				}
			}
		}

		#endregion // Properties

		#region Binding

		/// <summary>
		/// Creates the property descriptor of a data source which is a single object rather than a list.
		/// </summary>
		/// <param name="type">The type of the object.</param>
		/// <param name="name">The data member.</param>
		protected abstract PropertyDescriptor ItemPropertyDescriptorCreator(Type type, string name);

		internal abstract IDataBoundItem DataBoundItemCreator(int listIndex, object listObject, out bool isValidItem);

		private void Bind(object dataSource, string dataMember)
		{
			IList list = null;

			if (dataSource != null)
			{
				// When the result is not an IList, the subclass's creator is called, and its
				// return value is not kept. If it throws, the previous binding stays, because no
				// field has been assigned yet.
				object listObject = ListBindingHelper.GetList(dataSource, dataMember);
				list = listObject as IList;

				if (list == null)
					this.ItemPropertyDescriptorCreator(listObject.GetType(), dataMember);
			}

			// The handler is detached from the old list before it is replaced, so the old list no
			// longer drives synchronization.
			if (this.boundList is IBindingList)
				((IBindingList)this.boundList).ListChanged -= new ListChangedEventHandler(this.OnListChanged);

			this.dataSource = dataSource;
			this.dataMember = dataMember;
			this.boundList = list;

			if (this.boundList is IBindingList)
				((IBindingList)this.boundList).ListChanged += new ListChangedEventHandler(this.OnListChanged);

			// Descriptors are refreshed before items are created, because creating an item reads
			// its values through GetBoundField.
			this.InitializePropertyDescriptors();
			this.FullSynchronization(this.ItemList, this.boundList);
		}

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemChanged:
					// rowItems holds an entry for every row, valid or not, so a row index is also
					// an index into it.
					IDataBoundItem item = (IDataBoundItem)this.rowItems[e.NewIndex];
					// DirtyItem re-reads the row. If the row's validity still matches whether the
					// item is listed, the same item stays in place. Otherwise, and for every other
					// change type, the lists are rebuilt.
					if (item.DirtyItem(true) == ((IList)this.ItemList).Contains(item))
						return;
					break;

				case ListChangedType.PropertyDescriptorAdded:
				case ListChangedType.PropertyDescriptorChanged:
				case ListChangedType.PropertyDescriptorDeleted:
					// Schema changes refresh the descriptors before the rebuild, so that new or
					// renamed fields are found.
					this.InitializePropertyDescriptors();
					break;
			}

			this.FullSynchronization(this.ItemList, this.boundList);
		}

		/// <summary>
		/// Refreshes the properties of the items of the bound list.
		/// </summary>
		internal void InitializePropertyDescriptors()
		{
			this.itemProperties = this.boundList != null ? ListBindingHelper.GetListItemProperties(this.boundList) : null;
		}

		/// <summary>
		/// Replaces the items of <paramref name="itemList"/> with one item for each valid row of <paramref name="boundList"/>.
		/// </summary>
		protected virtual void FullSynchronization(IList itemList, IList boundList)
		{
			itemList.Clear();
			this.rowItems.Clear();

			// A null list leaves both lists empty, which is how Reset unbinds.
			for (int i = 0; boundList != null && i < boundList.Count; i++)
			{
				bool isValidItem;
				IDataBoundItem item = this.DataBoundItemCreator(i, boundList[i], out isValidItem);
				// Every row is added here to keep indices aligned with the bound list; only valid
				// rows reach itemList.
				this.rowItems.Add(item);

				if (isValidItem)
					itemList.Add(item);
			}

			// Announces once, after all items are added, and does not re-read each item.
			this.ItemList.DirtyList(false);
		}

		#endregion // Binding

		#region Bound values

		private static string GetFieldName(Enum propertyId)
		{
			// Removes every occurrence of "Member": "StartDateTimeMember" gives "StartDateTime",
			// "AllPropertiesMember" gives "AllProperties", and "DateTimeFormatString" is
			// unchanged.
			return propertyId.ToString().Replace("Member", string.Empty);
		}

		/// <summary>
		/// Returns the field of the bound list's items to which the property is bound, or null.
		/// </summary>
		internal PropertyDescriptor GetBoundField(Enum propertyId)
		{
			if (this.itemProperties == null)
				return null;

			string name = this.propertyNames[Convert.ToInt32(propertyId)];
			// The lookup ignores case, so a member of "todatetime" finds the field "ToDateTime".
			return this.itemProperties.Find(name != null ? name : GetFieldName(propertyId), true);
		}

		private PropertyDescriptor GetAllPropertiesField(Enum propertyId)
		{
			// Resolves the AllPropertiesMember value of the caller's own enum type, so it serves
			// any property id enum. Enum.Parse throws for an enum without that name.
			return this.GetBoundField((Enum)Enum.Parse(propertyId.GetType(), "AllPropertiesMember"));
		}

		private static XmlDocument LoadSerializedValue(object listObject, PropertyDescriptor allPropertiesField)
		{
			XmlDocument document = new XmlDocument();
			string xml = allPropertiesField.GetValue(listObject) as string;

			// A null or empty field gives a document without a root rather than a load error.
			if (xml != null && xml.Length > 0)
				document.LoadXml(xml);

			return document;
		}

		/// <summary>
		/// Reads the value of the property from the row, converted to <paramref name="type"/>; null when there is none.
		/// </summary>
		internal object GetBoundValue(object listObject, Enum propertyId, Type type)
		{
			object value = null;
			PropertyDescriptor field = this.GetBoundField(propertyId);

			// The property's own field takes precedence. When it exists, the serialized value is
			// not read, even if the field holds DBNull.
			if (field != null)
				value = field.GetValue(listObject);
			else if ((field = this.GetAllPropertiesField(propertyId)) != null)
			{
				XmlElement root = LoadSerializedValue(listObject, field).DocumentElement;
				XmlElement element = root != null ? root[GetFieldName(propertyId)] : null;

				if (element != null)
					value = element.InnerText;
			}

			bool shouldSerialize;
			// Reads use the invariant culture and no format string, so serialized text such as
			// "true" or "Hours" converts to bool or enum.
			return DataBindingUtils.DataBindConvert(value, type, CultureInfo.InvariantCulture, null, null, out shouldSerialize);
		}

		/// <summary>
		/// Writes the value of the property of <paramref name="item"/> to its row: to the property's own field,
		/// converted to the field's type, else into the serialized value of the AllPropertiesMember field.
		/// </summary>
		internal void SetBoundValue(object item, object listObject, Enum propertyId, object value, string formatString, IFormatProvider formatInfo)
		{
			bool shouldSerialize;
			PropertyDescriptor field = this.GetBoundField(propertyId);

			if (field != null)
			{
				// The value is converted to the field's type with the format. For example, 08:15
				// on 10 March written to a string field with "dd.MM.yyyy HH:mm" gives "10.03.2026
				// 08:15".
				field.SetValue(listObject, DataBindingUtils.DataBindConvert(value, field.PropertyType, CultureInfo.InvariantCulture, formatString, formatInfo, out shouldSerialize));
				return;
			}

			field = this.GetAllPropertiesField(propertyId);

			// Without either field, the write is dropped.
			if (field == null)
				return;

			XmlDocument document = LoadSerializedValue(listObject, field);

			if (document.DocumentElement == null)
				document.AppendChild(document.CreateElement(item.GetType().Name));

			string name = GetFieldName(propertyId);
			XmlElement element = document.DocumentElement[name];

			if (element == null)
				element = (XmlElement)document.DocumentElement.AppendChild(document.CreateElement(name));

			if (value is DateTime)
				element.InnerText = XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
			else
				element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);

			field.SetValue(listObject, document.OuterXml);
		}

		#endregion // Bound values

		#region ShouldSerialize, Reset

		/// <summary>
		/// Returns whether a data source or data member is set.
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			return this.dataSource != null || this.dataMember != null;
		}

		/// <summary>
		/// Unbinds the items from the data source.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void Reset()
		{
			// Unbinds and clears both lists without raising a property change notification.
			this.Bind(null, null);
		}

		#endregion // ShouldSerialize, Reset
	}

	#endregion // DataBindingsBase
}
