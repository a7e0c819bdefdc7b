using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace dramevan
{
	public class Camera
	{
		Dictionary<string, string> m_properties = new Dictionary<string, string>();

                // Get property dictionary
                public Dictionary<string, string> GetProperties()
                {
                    // Returns the live dictionary, not a copy; reads and writes through it skip
                    // the lock.
                    return m_properties;
                }

		// Set a property and value
		public void setProperty(string tag, string value)
		{
			lock (this)
			{
				// An existing tag is overwritten.
				m_properties[tag] = value;
			}
		}

	// Return the value of a given tag
		public String getCSharpProperty(string tag)
		{
		lock (this)
			{
			if (!(m_properties.ContainsKey(tag)))
				{
				return null;
				}
	
			return (m_properties[tag]);
			}
		}

	}
}
