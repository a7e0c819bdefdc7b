namespace Zalrevel.SimulationLib
{
	#region Using directives

	using System;
	using LiquidTechnologies.Runtime.Net40;
	using System.Xml;
    using System.IO;
    using System.Collections.Specialized;

	#endregion

	#region Class Factory

	// Class factory for producing objects from XML. 
	public static class ClassFactory
	{
		/// <summary>
		/// Outer key is the namespace URI, inner key the element or type local name.
		/// </summary>
		static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, Type> >  _nsMap;
		
		// Static constructor. Initialize the class factory with the data about
		// the classes that it can instantiate
		static ClassFactory()
		{
			_nsMap  = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, Type> >();
			System.Collections.Generic.Dictionary<string, Type> cols = null;
			cols = new System.Collections.Generic.Dictionary<string, Type>();
			cols.Add("Device",       typeof(Device));
			cols.Add("File",         typeof(File));
			cols.Add("Files",        typeof(Files));
			cols.Add("Recordings",   typeof(Recordings));
			cols.Add("Simulation",   typeof(Simulation));
			  
			// Every class here is registered under the empty namespace, matching TargetNamespace
			// and Namespace. A second Add with "" would throw inside the static constructor and
			// make the whole factory unusable.
			_nsMap.Add("", cols);
		
		}

	

		// Create an XmlObjectBase object from the text string passed in using the default context
		public static XmlObjectBase FromXml(string xmlIn)
		{
			return FromXml(xmlIn, LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default);
		}

		// Create an XmlObjectBase object from the text string passed in
		public static XmlObjectBase FromXml(string xmlIn, LiquidTechnologies.Runtime.Net40.XmlSerializationContext context)
		{
			// xmlIn is the XML text itself, not a file path. Use FromXmlFile for paths.
			return FromXmlElement(LiquidTechnologies.Runtime.Net40.XmlObjectBase.LoadXmlDocument(xmlIn, context).DocumentElement, context);
		}

		// Create an XmlObjectBase object from the file passed in using the default context
		public static XmlObjectBase FromXmlFile(string FileName)
		{
			return FromXmlFile(FileName, LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default);
		}

		// Create an XmlObjectBase object from the file passed in
		public static XmlObjectBase FromXmlFile(string FileName, LiquidTechnologies.Runtime.Net40.XmlSerializationContext context)
		{
			// The file is opened read-only and shares read access only, so other readers may open
			// it but writers are refused while it is parsed. The using block closes it before the
			// object is returned.
			using (System.IO.Stream stream = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
			{
				return FromXmlStream(stream, context);
			}
		}

		// Create an XmlObjectBase object from the stream passed in using the default context
		public static XmlObjectBase FromXmlStream(System.IO.Stream stream)
		{
			return FromXmlStream(stream, LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default);
		}

		// Create an XmlObjectBase object from the stream passed in
		public static XmlObjectBase FromXmlStream(System.IO.Stream stream, LiquidTechnologies.Runtime.Net40.XmlSerializationContext context)
		{
			return FromXmlElement(LiquidTechnologies.Runtime.Net40.XmlObjectBase.LoadXmlDocument(stream, context).DocumentElement, context);
		}

		// Create an XmlObjectBase object from the raw XML passed in using the default context
		public static XmlObjectBase FromXmlElement(XmlElement xmlParent)
		{
			return FromXmlElement(xmlParent, LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default);
		}

		// Create an XmlObjectBase object from the raw XML passed in
		public static XmlObjectBase FromXmlElement(XmlElement xmlParent, LiquidTechnologies.Runtime.Net40.XmlSerializationContext context)
		{
			string strippedTagName;
			string namespaceUri;

			// Find the type to create from the element tag
			if (LiquidTechnologies.Runtime.Net40.ClassFactoryHelper.GetElementType(xmlParent) == "")
			{
				strippedTagName = xmlParent.LocalName;
				namespaceUri = xmlParent.NamespaceURI;
			}
			else
			{
				// Otherwise the type name and namespace the helper reports choose the class
				// instead of the tag.
				strippedTagName = LiquidTechnologies.Runtime.Net40.ClassFactoryHelper.GetElementType(xmlParent);
				namespaceUri = LiquidTechnologies.Runtime.Net40.ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
			}

			// Create the class
			XmlObjectBase obj = LiquidTechnologies.Runtime.Net40.ClassFactoryHelper.CreateObject(_nsMap, strippedTagName, namespaceUri, context);
			// Both lookups in _nsMap must match. A tag under a namespace other than "" finds no
			// class here and ends in this exception.
			if (obj == null )
			{
				// The message shows the name and namespace that were looked up, separated by a
				// colon.
				throw new LtException(string.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", 
														strippedTagName, namespaceUri));
			}

			// Populate it with the XML
			obj.FromXmlElement(xmlParent, context);

			// Return the object
			return obj;
		}
	}

	#endregion

	#region Collections

	public class XmlObjectCollection<T>: LiquidTechnologies.Runtime.Net40.XmlCollection<T> where T:XmlObjectBase, new()
	{
		// Constructor called to create a normal object collection
		public XmlObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement):
												base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement)
		{
		}
	}

	public class XmlAbstractObjectCollection<T>:LiquidTechnologies.Runtime.Net40.XmlAbstractCollection<T> where T:LiquidTechnologies.Runtime.Net40.XmlObjectInterface
	{
		// Constructor called to create an abstract object collection
		public XmlAbstractObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, 
															Type classFactoryType, string createObjectMethod):
			base( elementName,
				  targetNamespace,
				  minOccurs,
				  maxOccurs,
				  classFactoryType,
				  createObjectMethod)
		{
		}
	}

	public class XmlEnumTypeCollection<T>:LiquidTechnologies.Runtime.Net40.XmlEnumCollection<T> 
	{
		// Constructor called to create an enumeration collection
		public XmlEnumTypeCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, 
														Type enumClass, string fromStringMethod, string toStringMethod):
			base( elementName,
				targetNamespace,
				minOccurs,
				maxOccurs,
				enumClass,
				fromStringMethod,
				toStringMethod)

		{
		}
	}

	public class XmlSimpleTypeCollection<T> : LiquidTechnologies.Runtime.Net40.XmlTypeCollection<T>
	{
		// Constructor called to create a primitive collection
		public XmlSimpleTypeCollection(string elementName, string targetNamespace, 
											LiquidTechnologies.Runtime.Net40.Conversions.ConversionType dataType, 
											int minOccurs, int maxOccurs, string formatOverride, 
											LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule wsRule, 
											LiquidTechnologies.Runtime.Net40.PrimitiveRestrictions primValues):
				base(elementName,targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues)
		{
		}
	}

	#endregion

	#region XmlCommonBase

	public abstract class XmlCommonBase : LiquidTechnologies.Runtime.Net40.XmlGeneratedClass
	{
		// Constructor 
		protected XmlCommonBase():base()
		{
		}		
	}
	
	#endregion

	//****************************************************************************
	//Class definition for element 'Device'
	public class Device : XmlCommonBase
	{
		// Constructor
		public Device()
		{
			_elementName = "Device";
			Init();
		}

		// Constructor called to create a named element
		public Device(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		// Initialize the element
		protected override void Init()
		{
			// Assigning this static field forces Registration's type initializer, and so
			// RegisterLicense, to run before the element is used. The 0 then overwrites the stored
			// result, which nothing here reads.
			Registration.iRegistrationIndicator = 0;

			m_Id = 0;
			m_DeviceName = "";
			m_IsValidDeviceName = false;
			// Without the attribute, MediaType stays Video, the first enum member.
			m_MediaType = Enumerations.MediaType.Video;
			// A minimum of 0 makes Files optional under Device.
			m_FilesCol = new XmlObjectCollection<Files>("Files", "", 0, -1, false);
		}

		// Clone the object
		public override object Clone()
		{
			// The constructor's Init gives the copy its own empty Files collection. Each child is
			// cloned into it, so the two trees share no Files objects.
			Device obj = new Device(_elementName);

			obj.m_Id = m_Id;
			obj.m_DeviceName = m_DeviceName;
			obj.m_IsValidDeviceName = m_IsValidDeviceName;
			obj.m_MediaType = m_MediaType;
			foreach(Files item_clone in m_FilesCol)
				obj.m_FilesCol.Add((Files)item_clone.Clone());
			
			return  obj;
		}

		// Get the target namespace for this element
		protected override string TargetNamespace { get { return "";}}


		#region Attribute definition
		
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute(
			"Id",		// .Net Name
			"",		// Namespace
			LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.BigInteger, // Data type
			null,			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,			//Whitespace Rule
			null, 			// Fixed Value
			"",             //Default Value
			"-1",			//MaxInclusive
			"-1",			//MinInclusive
			"",             //Format
			"",             //TotalDigits
			"",             //FractionDigits
			"",             //MaxExclusive
			"-1",           //MaxLength
			"-1",			//MinExclusive
			"-1"			//MinLength
			)
		]

		//Declare a property for the attribute "Id"
		public LiquidTechnologies.Runtime.Net40.BigInteger Id
		{
			get { return m_Id; }
			// Device.Id has no validity flag, so it is always read back. After Init it is 0.
			set { CheckAttributeRestriction(0, value);
			      m_Id = value; NotifyPropertyChanged("Id");
				}
		}
		
		//Declare a member variable to hold the value of the identity attribute 'Id'
		protected LiquidTechnologies.Runtime.Net40.BigInteger m_Id;

		
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute(
			"DeviceName",		// .Net Name
			"",		// Namespace
			"IsValidDeviceName",			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, // Data type
			null,			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve,			//Whitespace Rule
			null, 			// Fixed Value
			"",             //Default Value
			"-1",			//MaxInclusive
			"-1",			//MinInclusive
			"",             //Format
			"",             //TotalDigits
			"",             //FractionDigits
			"",             //MaxExclusive
			"-1",           //MaxLength
			"-1",			//MinExclusive
			"-1"			//MinLength
			)
		]

		//Declare a property for the attribute "DeviceName"
		public string DeviceName 
		{
			get 
			{ 
				// Reading an absent attribute throws instead of returning "". Check
				// IsValidDeviceName first.
				if(m_IsValidDeviceName == false)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property DeviceName is not valid. Set DeviceNameValid = true");
				}
				return m_DeviceName; 
			}
			set 
			{ 
				// The check runs before any field changes, so if it throws, the old value and its
				// flag are kept.
				CheckAttributeRestriction(1, value);
				// Preserve keeps whitespace as given, unlike Start and End, which are declared
				// with Collapse.
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidDeviceName = true;
			    m_DeviceName = value; NotifyPropertyChanged("DeviceName");
			}
		}
		
		//Declare a member variable to hold the value of the optional attribute 'DeviceName' 
		protected string m_DeviceName;

		// Declare a member property ( read/write boolean ) to determine if the value 'DeviceName' is present within this element.	
		public bool IsValidDeviceName 
		{
			get{ return m_IsValidDeviceName;}
			set 
			{ 
				// The order matters. Assigning the value through the property first sets the flag
				// to true; the flag is then overwritten with the requested state. Setting false
				// clears the text to "", and setting true yields "". Setting the current state
				// again changes nothing.
				if(value != m_IsValidDeviceName)
				{
					this.DeviceName = "";
					m_IsValidDeviceName = value;
				}
			}
		}		
		// Member variable to hold the validity of the attribute 'DeviceName'
		protected bool m_IsValidDeviceName; 


		[LiquidTechnologies.Runtime.Net40.AttributeInfoEnumAttribute(
			"MediaType",		// .Net Name
			"",		        // Namespace	
			typeof(Enumerations),                         // System.Type Enumeration type 
			"MediaTypeFromString",                        // Convert from string
			"MediaTypeToString"                          // Convert to string
			 ,null
			)
		]

		//Declare a property for the attribute "MediaType"
		public Enumerations.MediaType MediaType
		{
			get { return m_MediaType; }
			set { 	
			    m_MediaType = value; NotifyPropertyChanged("MediaType");
				}
		}

		//Declare a member variable to hold the value of the attribute 'MediaType'
		protected Enumerations.MediaType m_MediaType;
		
		#endregion


		#region Element definition
		
		//Declare a property to get the collection of child elements 'Files'
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsColAttribute (
		"Files",                   // .NET Name
		"",                        // Namespace URI
		LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.XmlObject)                               // Type
		]
		public XmlObjectCollection<Files> FilesCol { get { return m_FilesCol; } }

		//Declare a member variable of the child element 'Files'
		protected XmlObjectCollection<Files> m_FilesCol;
		
		#endregion
		

		#region ISchemaNamespace

		// Return the namespace for this object
		public override string Namespace
		{
			get
			{
				// This is the empty namespace, the same key the class factory registers these
				// types under.
				return "";
			}
		}

		// Get the elements base
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion

	}

	// -----------------------------------------------------
	//Class definition for element 'File'
	[LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute ( 
		LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.InvalidType, 
		LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.XmlObject,
		"File",					//This is the name of the XmlObject as it appears in the schema.
		"",						//This is the nameSpace as it appears in the schema
		true,					// Can this element be empty
		false,
		LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.InvalidType, 
		null,
		false)
	]
	public class File : XmlCommonBase
	{
		// Constructor
		public File()
		{
			_elementName = "File";
			Init();
		}

		// Constructor called to create a named element
		public File(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		// Initialize the element
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_Id = "";
			m_IsValidId = false;
			m_Start = 0;
			m_IsValidStart = false;
			m_End = 0;
			m_IsValidEnd = false;
		}

		// Clone the object
		public override object Clone()
		{
			// The object initializer runs after the constructor's Init and writes the fields
			// directly. Setters are bypassed, so no restriction check or change notification
			// happens, and the validity flags are copied as they stand.
			return new File(this._elementName) {                  m_Id=m_Id, m_IsValidId=m_IsValidId, 
				                  m_Start=m_Start, m_IsValidStart=m_IsValidStart, m_End=m_End, m_IsValidEnd=m_IsValidEnd };
		}

		// Get the target namespace for this element
		protected override string TargetNamespace { get { return "";}}


		#region Attribute definition
		
		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute(
			"Id",		// .Net Name
			"",		// Namespace
			"IsValidId",			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.String, // Data type
			null,			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve,			//Whitespace Rule
			null, 			// Fixed Value
			"",             //Default Value
			"-1",			//MaxInclusive
			"-1",			//MinInclusive
			"",             //Format
			"",             //TotalDigits
			"",             //FractionDigits
			"",             //MaxExclusive
			"-1",           //MaxLength
			"-1",			//MinExclusive
			"-1"			//MinLength
			)
		]

		//Declare a property for the attribute "Id"
		public string Id 
		{
			get 
			{ 
				// Throws while the attribute is absent, which is the state after Init. Test
				// IsValidId before reading.
				if(m_IsValidId == false)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Id is not valid. Set IdValid = true");
				}
				return m_Id; 
			}
			set 
			{ 
				CheckAttributeRestriction(0, value);
				value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);
				m_IsValidId = true;
			    m_Id = value; NotifyPropertyChanged("Id");
			}
		}
		
		//Declare a member variable to hold the value of the optional attribute 'Id' 
		protected string m_Id;

		// Declare a member property ( read/write boolean ) to determine if the value 'Id' is present within this element.	
		public bool IsValidId 
		{
			get{ return m_IsValidId;}
			set 
			{ 
				// The value is reset through the Id setter, which forces the flag true, and then
				// the requested flag is stored. For example, IsValidId = false leaves m_Id = ""
				// and m_IsValidId = false.
				if(value != m_IsValidId)
				{
					this.Id = "";
					m_IsValidId = value;
				}
			}
		}		
		// Member variable to hold the validity of the attribute 'Id'
		protected bool m_IsValidId; 


		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute(
			"Start",		// .Net Name
			"",		// Namespace
			"IsValidStart",			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Long, // Data type
			null,			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,			//Whitespace Rule
			null, 			// Fixed Value
			"",             //Default Value
			"-1",			//MaxInclusive
			"-1",			//MinInclusive
			"",             //Format
			"",             //TotalDigits
			"",             //FractionDigits
			"",             //MaxExclusive
			"-1",           //MaxLength
			"-1",			//MinExclusive
			"-1"			//MinLength
			)
		]

		//Declare a property for the attribute "Start"
		public long Start 
		{
			get 
			{ 
				if(m_IsValidStart == false)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Start is not valid. Set StartValid = true");
				}
				return m_Start; 
			}
			set 
			{ 
				// Restriction indexes follow the declaration order of this class's attributes: Id
				// 0, Start 1, End 2.
				CheckAttributeRestriction(1, value);
				m_IsValidStart = true;
			    m_Start = value; NotifyPropertyChanged("Start");
			}
		}
		
		//Declare a member variable to hold the value of the optional attribute 'Start' 
		protected long m_Start;

		// Declare a member property ( read/write boolean ) to determine if the value 'Start' is present within this element.	
		public bool IsValidStart 
		{
			get{ return m_IsValidStart;}
			set 
			{ 
				// The value is reset to 0 through the setter before the flag is stored. Toggling
				// to true therefore gives Start = 0, not a previous value.
				if(value != m_IsValidStart)
				{
					this.Start = 0;
					m_IsValidStart = value;
				}
			}
		}		
		// Member variable to hold the validity of the attribute 'Start'
		protected bool m_IsValidStart; 


		[LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitiveAttribute(
			"End",		// .Net Name
			"",		// Namespace
			"IsValidEnd",			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.Long, // Data type
			null,			// Valid Flag 
			LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse,			//Whitespace Rule
			null, 			// Fixed Value
			"",             //Default Value
			"-1",			//MaxInclusive
			"-1",			//MinInclusive
			"",             //Format
			"",             //TotalDigits
			"",             //FractionDigits
			"",             //MaxExclusive
			"-1",           //MaxLength
			"-1",			//MinExclusive
			"-1"			//MinLength
			)
		]

		//Declare a property for the attribute "End"
		public long End 
		{
			get 
			{ 
				if(m_IsValidEnd == false)
				{
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property End is not valid. Set EndValid = true");
				}
				return m_End; 
			}
			set 
			{ 
				CheckAttributeRestriction(2, value);
				m_IsValidEnd = true;
			    m_End = value; NotifyPropertyChanged("End");
			}
		}
		
		//Declare a member variable to hold the value of the optional attribute 'End' 
		protected long m_End;

		// Declare a member property ( read/write boolean ) to determine if the value 'End' is present within this element.	
		public bool IsValidEnd 
		{
			get{ return m_IsValidEnd;}
			set 
			{ 
				// The reset goes through the End setter, so it runs the restriction check and
				// raises a change notification before the flag takes the requested value.
				if(value != m_IsValidEnd)
				{
					this.End = 0;
					m_IsValidEnd = value;
				}
			}
		}		
		// Member variable to hold the validity of the attribute 'End'
		protected bool m_IsValidEnd; 

		#endregion

		#region Element definition
		#endregion

		#region ISchemaNamespace

		// Return the namespace for this object
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		// Get the elements base
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion

	}


	//Class definition for element 'Files'
	public class Files : XmlCommonBase
	{
		// Constructor
		public Files()
		{
			_elementName = "Files";
			Init();
		}

		// Constructor called to create a named element
		public Files(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		// Initialize the element
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			// The File children are optional, with a minimum of 0. The collection is recreated by
			// every Init.
			m_FileCol = new XmlObjectCollection<File>("File", "", 0, -1, false);
		}

		// Clone the object
		public override object Clone()
		{
			Files obj = new Files(_elementName);

			foreach(File item_clone in m_FileCol)
				obj.m_FileCol.Add((File)item_clone.Clone());
			
			return  obj;
		}

		// Get the target namespace for this element
		protected override string TargetNamespace { get { return "";}}

		#region Element definition
		
		//Declare a property to get the collection of child elements 'File'
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsColAttribute (
		"File",                   // .NET Name
		"",                        // Namespace URI
		LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.XmlObject)                               // Type
		]
		public XmlObjectCollection<File> FileCol { get { return m_FileCol; } }

		//Declare a member variable of the child element 'File'
		protected XmlObjectCollection<File> m_FileCol;
		
		#endregion
		

		#region ISchemaNamespace

		// Return the namespace for this object
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		// Get the elements base
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion

	}

	//****************************************************************************
	//Class definition for element 'Recordings'
	[LiquidTechnologies.Runtime.Net40.XmlObjectInfoAttribute ( 
		LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.InvalidType, 
		LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.XmlObject,
		"Recordings",					//This is the name of the XmlObject as it appears in the schema.
		"",						//This is the nameSpace as it appears in the schema
		true,					// Can this element be empty
		false,
		LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.InvalidType, 
		null,
		false)
	]
	public class Recordings : XmlCommonBase
	{
		// Constructor
		public Recordings()
		{
			_elementName = "Recordings";
			Init();
		}

		// Constructor called to create a named element
		public Recordings(string elementName)
		{
			_elementName = elementName;
			Init();
		}
		
		// Initialize the element
		protected override void Init()
		{
			Registration.iRegistrationIndicator = 0;

			m_DeviceCol = new XmlObjectCollection<Device>("Device", "", 0, -1, false);
		}

		// Clone the object
		public override object Clone()
		{
			Recordings obj = new Recordings(_elementName);

			// Each Device is cloned into the copy's fresh collection, which makes a deep copy down
			// through Files and File.
			foreach(Device item_clone in m_DeviceCol)
				obj.m_DeviceCol.Add((Device)item_clone.Clone());
			
			return  obj;
		}

		// Get the target namespace for this element
		protected override string TargetNamespace { get { return "";}}


		#region Element definition
		
		//Declare a property to get the collection of child elements 'Device'
		[LiquidTechnologies.Runtime.Net40.ElementInfoSeqClsColAttribute (
		"Device",                   // .NET Name
		"",                        // Namespace URI
		LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.XmlObject)                               // Type
		]
		public XmlObjectCollection<Device> DeviceCol { get { return m_DeviceCol; } }

		//Declare a member variable of the child element 'Device'
		protected XmlObjectCollection<Device> m_DeviceCol;
		
		#endregion
		

		#region ISchemaNamespace

		// Return the namespace for this object
		public override string Namespace
		{
			get
			{
				return "";
			}
		}

		// Get the elements base
		public override XmlObjectBase GetBase()
		{
			return this;
		}
		
		#endregion

	}

	#region Enumerations

	public class Enumerations
	{

		public enum MediaType
		{
			Video,
			Audio,
															
		}

		/// <summary>
		/// This method is the inverse of MediaTypeFromString. A value outside the declared members,
		/// such as a cast int, throws.
		/// </summary>
		public static string MediaTypeToString(MediaType enumValue)
		{
			switch (enumValue)
			{
				case MediaType.Video:
					return "video";	
				case MediaType.Audio:
					return "audio";	
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.SimulationLib.Enumerations.MediaType [" + enumValue.ToString() + "]");
			}
		}

		public static MediaType MediaTypeFromString(string enumValue)
		{
			// Whitespace is collapsed before matching, so " video " is accepted. Matching is
			// case-sensitive: "Video" throws.
			switch (LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Collapse(enumValue))
			{
				case "video":
					return MediaType.Video;	
				case "audio":
					return MediaType.Audio;	
				default:
					throw new LiquidTechnologies.Runtime.Net40.LtInvalidValueException("Unknown enumeration value for Zalrevel.SimulationLib.Enumerations.MediaType [" + enumValue + "]");					
			}
		}

		public static StringCollection MediaTypeNames()
		{
			StringCollection names = new StringCollection();
			// Names come out in enum declaration order, here "video" then "audio".
			foreach (MediaType theType in Enum.GetValues(typeof(MediaType)))
			{
				names.Add(MediaTypeToString(theType));
			}
			return names;
		}


		
	}

	#endregion

	#region Registration


	class Registration
	{
		/// <summary>
		/// The type initializer runs once per application domain, so the registration and
		/// default-context setup below happen only once, on first touch from any Init.
		/// </summary>
		public static int iRegistrationIndicator = RegisterLicense();

		/// <summary>
		/// Returns 1 when every step succeeds. Any exception is swallowed and gives 0. If Register
		/// throws, the two default-context settings after it are skipped.
		/// </summary>
		private static int RegisterLicense()
		{
			try
			{
				LiquidTechnologies.Runtime.Net40.XmlObjectBase.Register("Example Licensee (3 * Developer Edition Concurrent)", "Simulation.xsd", "LICENSE-KEY-PLACEHOLDER");
				LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default.SchemaType =  LiquidTechnologies.Runtime.Net40.SchemaType.XmlSchema;
				// The xs alias is added to the shared default context, so every FromXml overload
				// that takes no context sees it.
				LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
							
	            
			}
			
			catch
			{
				return 0;
			}

			return 1;
		}	
	}


	#endregion
}
