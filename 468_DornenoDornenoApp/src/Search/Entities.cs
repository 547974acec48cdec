// Engine types that the first commit uses and declares nowhere; the members are those its callers use.
using System;

namespace Dorneno.Search.Entities
{
	public partial class BookSearchRequest
	{
	}

	public partial class BookSearchResult
	{
	}
}
