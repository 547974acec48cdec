using System;
using System.Collections.Specialized;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;

namespace Dorneno.EldeTra
{
	/// <summary>
	/// Configuration settings for IDbFileStorageFileVersion and IDbFileStorageFileRepresentation objects.
	/// </summary>
	public class Config : IDbFileStorageConfig
	{
		/// <summary>
		/// Settings are stored under their property names. A key that was never set yields a
		/// default: -1 for the chunk size, false for most flags, true for MarkAsDeleted and
		/// UseVersionManagement, and an empty string for text values.
		/// </summary>
		private HybridDictionary m_dicConfig;

		/// <summary>
		/// Constructor.
		/// </summary>
		public Config()
		{
			m_dicConfig = new HybridDictionary();
		}

		/// <summary>
		/// Gets/sets the chunk size in bytes (-1 when not set).
		/// </summary>
		public long ChunkSizeInBytes
		{
			get
			{
				// -1 means "not set". Callers must check for it before using the value as a size.
				long lValue = -1;
				if (m_dicConfig.Contains("ChunkSizeInBytes"))
				{
					lValue = DornenoGlobal.ConvertNullToInt64(Get("ChunkSizeInBytes"));
				}
				return lValue;
			}
			set
			{
				Add("ChunkSizeInBytes", (object)value);
			}
		}

		/// <summary>
		/// Gets/sets whether or not to compress files.
		/// </summary>
		public bool FileCompressionEnabled
		{
			get
			{
				bool bValue = false;
				if (m_dicConfig.Contains("FileCompressionEnabled"))
				{
					bValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Get("FileCompressionEnabled"));
				}
				return bValue;
			}
			set
			{
				Add("FileCompressionEnabled", (object)value);
			}
		}

		/// <summary>
		/// Gets/sets the logged on user.
		/// </summary>
		public string LoggedOnUser
		{
			get
			{
                string sValue = string.Empty;
				if (m_dicConfig.Contains("LoggedOnUser"))
				{
                    sValue = DornenoGlobal.ConvertNullAndTrim(Get("LoggedOnUser"));
				}
				return sValue;
			}
			set
			{
				Add("LoggedOnUser", value);
			}
		}

		/// <summary>
		/// Gets/sets whether or not to use hash validation.
		/// </summary>
		public bool HashValidationEnabled
		{
			get
			{
				bool bValue = false;
				if (m_dicConfig.Contains("HashValidationEnabled"))
				{
					bValue = DornenoGlobal.ConvertNullToBool(Get("HashValidationEnabled"));
				}
				return bValue;
			}
			set
			{
				Add("HashValidationEnabled", (object)value);
			}
		}

		/// <summary>
		/// Gets/sets whether or not to mark the item in the database as deleted. 
		/// </summary>
		public bool MarkAsDeleted
		{
			get
			{
				// Defaults to true when it has never been set, unlike the other flags.
				bool bValue = true;
				if (m_dicConfig.Contains("MarkAsDeleted"))
				{
					bValue = DornenoGlobal.ConvertNullToBool(Get("MarkAsDeleted"));
				}
				return bValue;
			}
			set
			{
				Add("MarkAsDeleted", (object)value);
			}
		}

		/// <summary>
		/// Gets/sets the storage connection string for reading/writing objects in Azure Storage.
		/// </summary>
		public string AzureStorageConnectionString
		{
			get
			{
                string sValue = string.Empty;
                if (m_dicConfig.Contains("AzureStorageConnectionString"))
				{
                    sValue = DornenoGlobal.ConvertNullAndTrim(Get("AzureStorageConnectionString"));
				}
				return sValue;
			}
			set
			{
				Add("AzureStorageConnectionString", value);
			}
		}

		/// <summary>
		/// Gets/sets the S3 service url for reading/writing objects in S3 (or Carbonite) Storage.
		/// </summary>
		public string S3ServiceUrl
		{
			get
			{
                string sValue = string.Empty;
                if (m_dicConfig.Contains("S3ServiceUrl"))
				{
                    sValue = DornenoGlobal.ConvertNullAndTrim(Get("S3ServiceUrl"));
				}
				return sValue;
			}
			set
			{
				Add("S3ServiceUrl", value);
			}
		}

		/// <summary>
		/// Gets/sets the S3 access key for reading/writing objects in S3/Carbonite Storage.
		/// </summary>
		public string S3AccessKey
		{
			get
			{
                string sValue = string.Empty;
                if (m_dicConfig.Contains("S3AccessKey"))
				{
                    sValue = DornenoGlobal.ConvertNullAndTrim(Get("S3AccessKey"));
				}
				return sValue;
			}
			set
			{
				Add("S3AccessKey", value);
			}
		}

		/// <summary>
		/// Gets/sets the S3 secret key for reading/writing objects in S3/Carbonite Storage.
		/// </summary>
		public string S3SecretKey
		{
			get
			{
                string sValue = string.Empty;
                if (m_dicConfig.Contains("S3SecretKey"))
				{
                    sValue = DornenoGlobal.ConvertNullAndTrim(Get("S3SecretKey"));
				}
				return sValue;
			}
			set
			{
				Add("S3SecretKey", value);
			}
		}

		/// <summary>
		/// Gets/sets the bucket for reading/writing objects in S3, Carbonite Storage or the prefix for the bucket name in Azure Storage.
		/// </summary>
		public string S3BucketNamePrefix
		{
			get
			{
                string sValue = string.Empty;
                if (m_dicConfig.Contains("S3BucketNamePrefix"))
				{
                    sValue = DornenoGlobal.ConvertNullAndTrim(Get("S3BucketNamePrefix"));
				}
				return sValue;
			}
			set
			{
				Add("S3BucketNamePrefix", value);
			}
		}

		/// <summary>
		/// Gets/sets whether or not to enable reading/writing objects in Azure/S3/Carbonite Storage.
		/// </summary>
		public bool ObjectStorageEnabled
		{
			get
			{
				// An explicit setting always wins. Otherwise storage is enabled when either the
				// Azure connection string or the S3 URL is non-empty. For example, only
				// S3ServiceUrl set gives true, and ObjectStorageEnabled set to false gives false
				// even with a URL.
				if (m_dicConfig.Contains("ObjectStorageEnabled"))
				{
					return DornenoGlobal.ConvertNullToBool(Get("ObjectStorageEnabled"));
				}
                else
                {
                    return (!string.IsNullOrEmpty(this.AzureStorageConnectionString)) || (!string.IsNullOrEmpty(this.S3ServiceUrl));
                }
			}
			set
			{
				Add("ObjectStorageEnabled", (object)value);
			}
		}

		/// <summary>
		/// Gets/sets whether or not to use version management.
		/// </summary>
		public bool UseVersionManagement
		{
			get
			{
				// Defaults to true when it has never been set.
				bool bValue = true;
				if (m_dicConfig.Contains("UseVersionManagement"))
				{
					bValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Get("UseVersionManagement"));
				}
				return bValue;
			}
			set
			{
				Add("UseVersionManagement", (object)value);
			}
		}

		/// <summary>
		/// Add a new key-value pair to the configuration, or update the value if
		/// the key already exists.
		/// </summary>
        public void Add(string sKey, object oValue)
        {
            // HybridDictionary.Add throws on an existing key, so an existing key is overwritten
            // through the indexer instead.
            if (m_dicConfig.Contains(sKey))
            {
                m_dicConfig[sKey] = oValue;
            }
            else
            {
                m_dicConfig.Add(sKey, oValue);
            }
        }

        /// <summary>
        /// Get the value for the specified key.
        /// </summary>
        public object Get(string sKey)
        {
            // A missing key gives null, which the property getters turn into their defaults.
            object oRet = null;
            if (m_dicConfig.Contains(sKey))
            {
                oRet = m_dicConfig[sKey];
            }

            return oRet;
        }
	}
}
