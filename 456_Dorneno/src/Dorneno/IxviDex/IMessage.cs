/*
 * Declares the read-only view that parsed messages share: sender, recipient lists, text and HTML
 * bodies, dates, attachments, subject and ID, plus access to an attachment as a nested message.
 */
using System;
using System.Collections;

namespace Dorneno.IxviDex
{
	/// <summary>
	/// Common interface for parsed email messages.
	/// </summary>
	public interface IMessage
	{
		Address				From		{get;}
		ArrayList			To			{get;}		
		ArrayList			Cc			{get;}
		ArrayList			Bcc			{get;}
		String				TextMessage	{get;}
		String				HtmlMessage	{get;}
		DateTime			MessageDate	{get;}
		DateTime			SentDate	{get;}
		ArrayList			Attachments	{get;}
		String				Subject		{get;}
		String				MessageID	{get;}

		IMessage			GetEmbeddedMessage(int iAttachment);
	}
}
