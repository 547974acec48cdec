// A user's photo as the site streams it (011's DornenoCommon: its content, type and last change), declared nowhere in the
// first commit.
using System;
using System.IO;

namespace Dorneno.EvdaBex
{
	public interface IUserPhoto
	{
		DateTime LastModified { get; }
		string ContentType { get; }
		Stream GetContent();
	}
}
