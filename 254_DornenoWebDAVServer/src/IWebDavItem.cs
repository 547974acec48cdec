/*
 * Declares what each WebDAV resource gives the handlers: its server, the base item behind it,
 * property and lock lists, its name, adding, removing and copying properties, and locking and
 * unlocking by token.
 */
using System;
using System.Collections;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.WebDAV.Server
{
	public interface IWebDavItem 
	{
		Server WebDavServer
		{
			get;
		}
		Dorneno.GaltaNia.GaltaNia BaseItem {get;}
		ArrayList Properties {get;}
        ArrayList Locks { get; }
		string Name();
		bool AddProperty(String sPrefix, String sName, String sValue, String sNameSpace);
		bool RemoveProperty(String sName, String sNameSpace);
		void CopyProperties(IWebDavItem item);
		Lock DoLock(String sUserName, String sLockType, String sLockScope, String sDepth, long lTimeOut);
		bool UnLock(String sToken);
 	}
}
