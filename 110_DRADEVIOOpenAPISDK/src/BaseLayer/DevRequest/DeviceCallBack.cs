/*
 * Keeps registrations that link a device request message name and a device address to a callback
 * object, and gives out one shared DevReqManager. DevReqDat holds one registration. DevReqDatList
 * stores registrations in a synchronized ArrayList, and each of its members locks the list's
 * SyncRoot. GetCallback and GetRegisteredIPAddress scan the list in insertion order and return the
 * first match. DevReqManagerFactory creates the manager under a static mutex only while none
 * exists, and returns that same instance on every call.
 */
using System;
using System.Collections;
using System.Threading;
using System.Net;
using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;
using DRADEVIO.OpenAPISDK.Common.Http;
using DRADEVIO.OpenAPISDK.BaseLayer.DataModels;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DevRequest
{
	/// <summary>
	/// It stores the device request data.
	/// </summary>
	internal class DevReqDat
	{
		//--------------------------------PublicMethod--------------------------------
		public DevReqDat()
		{
		}
		
		/// <summary>
		/// The lookups in DevReqDatList read DeviceInfo.IPAddress, so a registration needs a
		/// DeviceInfo whose IPAddress is either "NOT_SELECT" or text that IPAddress.Parse accepts.
		/// </summary>
		public DevReqDat( String DevReqMessage, Object Callback, DeviceNetDescription DeviceInfo, int listenPort )
		{
			m_DevReqMessage = DevReqMessage;
			m_Callback = Callback;
			m_DeviceInfo = DeviceInfo;
			m_listenPort = listenPort;
		}

//------------------------Accessor-------------------------
		private String m_DevReqMessage;
		private Object m_Callback;
		private DeviceNetDescription m_DeviceInfo;
		private int m_listenPort;

		public Object Callback
		{
			get
			{
				return m_Callback;
			}
			set
			{
				m_Callback = value;
			}
		}
		
		public String DevReqMessage
		{
			get
			{
				return m_DevReqMessage;
			}
			set
			{
				m_DevReqMessage = value;
			}
		}

		public DeviceNetDescription DeviceInfo
		{
			get
			{
				return m_DeviceInfo;
			}
			set
			{
				m_DeviceInfo = value;
			}
		}
		
		public int ListeningPort
		{
			get
			{
				return m_listenPort;
			}
			set
			{
				m_listenPort = value;
			}
		}
	}
	
	/// <summary>
	/// It stores the device request data in the array.
	/// </summary>
	internal class DevReqDatList:ICollection
	{
		private ArrayList m_List;

		public DevReqDatList()
		{
			// Besides the synchronized wrapper, each member locks SyncRoot, so a whole scan or
			// copy runs without other members changing the list midway.
			m_List = ArrayList.Synchronized( new ArrayList() );
		}
		
		public virtual void CopyTo(Array array, Int32 arrayIndex)
		{
			if ((array != null) && (array.Rank != 1))
			{ 
				throw new ArgumentException("Only single dimensional arrays are supported for the requested action."); 
			}
			lock ( m_List.SyncRoot )
			{
				foreach (DevReqDat item in m_List)
				{
					array.SetValue(item, arrayIndex);
					arrayIndex++;
				}
			}
		}
		
		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			lock ( m_List.SyncRoot )
			{
				// The enumerator walks the live list, not a snapshot, and the lock only covers its
				// creation. An Add or Remove during enumeration changes what MoveNext and Current
				// see.
				return new Enumerator(m_List);
			}
		}

		public DevReqDat this[int index]
		{
			get
			{
				lock(m_List.SyncRoot)
				{
					return (DevReqDat) m_List[index];
				}
			}
			set
			{
				lock(m_List.SyncRoot)
				{
					m_List[index] = value;
				}
			}
		}
		
		public int Add(DevReqDat value)
		{
			lock(m_List.SyncRoot)
			{
				return (Int32) m_List.Add(value);
			}
		}
		
		public void Remove(DevReqDat value)
		{
			lock(m_List.SyncRoot)
			{
				m_List.Remove(value);
			}
		}
		
		public Object GetCallback( String messageName, String ipAddress )
		{
			lock(m_List.SyncRoot)
			{
				foreach (DevReqDat item in m_List)
				{
					// NOT_SELECT
					if ( ( item.DeviceInfo.IPAddress != "NOT_SELECT" ) && 
					     ( IPAddress.Parse( item.DeviceInfo.IPAddress ).Equals( IPAddress.Parse( ipAddress ) )) &&
					     ( item.DevReqMessage == messageName ) )
					{
						return item.Callback;
					}
					else if ( ( item.DeviceInfo.IPAddress == "NOT_SELECT" ) && 
					          ( item.DevReqMessage == messageName ) )
					{
						return item.Callback;
					}
				}
			}
			return null;
		}
		
		public String GetRegisteredIPAddress( String messageName, String ipAddress, String macAddress )
		{
			lock(m_List.SyncRoot)
			{
				foreach (DevReqDat item in m_List)
				{
					// NOT_SELECT
					if( item.DeviceInfo.IPAddress != "NOT_SELECT" ) // not NOT_Select
					{
						if( IPAddress.Parse(item.DeviceInfo.IPAddress).Equals( IPAddress.Parse(ipAddress) ) &&
						    item.DevReqMessage == messageName )
						{
							return item.DeviceInfo.IPAddress;
						}
						else if( ( item.DeviceInfo.MacAddress != null ) && ( item.DeviceInfo.MacAddress == macAddress ) && 
						         ( item.DevReqMessage == messageName ) )
						{
							return item.DeviceInfo.IPAddress;
						}
					}
				}
			}
			return null;
		}

		
		public bool IsSynchronized
		{
			get
			{
				return m_List.IsSynchronized;
			}
		}
		
		public object SyncRoot
		{
			get
			{
				return m_List.SyncRoot;
			}
		}
		
		public Int32 Count
		{
			get
			{
				lock(m_List.SyncRoot)
				{
					return m_List.Count;
				}
			}
		}

		private class Enumerator:System.Collections.IEnumerator
		{
			private ArrayList m_List;
			private Int32 m_Index;

			internal Enumerator( ArrayList list )
			{
				m_List = list;
				m_Index = -1;
			}	
        	
			public virtual void Reset()
			{
				m_Index = -1;
			}

			public virtual Boolean MoveNext()
			{
				// The index stops at Count, so calls after the end keep returning false, and
				// Current throws there.
				if( m_Index < m_List.Count )
				{
					m_Index++;
				}
				return ( m_Index != m_List.Count );
			}

			public virtual Object Current
			{
				get
				{
					ValidateIndex();
					return m_List[m_Index];
				}
			}
			
			private void ValidateIndex()
			{
				if( m_Index < 0 || m_Index >= m_List.Count )
				{
					throw new InvalidOperationException("Enumerator is before or after the collection.");
				}
			}
		}
	}

	public class DevReqManagerFactory
	{
		private static Mutex m_Mutex = new Mutex();

		private static DevReqManager m_Instance = null;
		
		private DevReqManagerFactory()
		{
		}
		
		public static DevReqManager CreateInstance()
		{
			return CreateInstance( null );
		}
		
		public static DevReqManager CreateInstance( DRADEVIO.OpenAPISDK.Common.Logging.LoggingAbstract log )
		{
			if( log!=null ) log.Trace( "UnkownHost", "-> public static DevReqManager CreateInstance(LoggingAbstract log)", null );
			
			try
			{
				// The mutex makes concurrent first calls build only one DevReqManager.
				// SdkException passes through unchanged, other exceptions are wrapped, and the
				// finally block releases the mutex.
				m_Mutex.WaitOne();
				if( m_Instance == null )
				{
					m_Instance = new DevReqManager();
					if( log!=null ) log.Debug( "UnkownHost", "Create new instance", null );
				}
			}
			catch( SdkException )
			{
				throw;
			}
			catch( Exception ex )
			{
				throw new SdkException( "DevReqManagerFactory.CreateInstance() Catch Exception" , ex );
			}
			finally
			{
				m_Mutex.ReleaseMutex();
				if( log!=null ) log.Trace( "UnkownHost", "<- public static DevReqManager CreateInstance(LoggingAbstract log)", null );
			}
			
			// m_Instance is only assigned while it is null, so every call returns the same object.
			return m_Instance;
		}
	}
}
