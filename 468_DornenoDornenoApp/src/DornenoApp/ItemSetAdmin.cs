// The book flag the management site's entity definitions (395) test on a case type's book: an auxiliary book, which gets
// no rights settings of its own. No file gives its bit in the book's properties (NUM1): 2^16 is a guess, above the
// numbers of App.BookProperty's members.
namespace Dorneno.DornenoApp
{
	public static class ItemSetAdmin
	{
		public const App.BookProperty ITEM_ADMIN_AUXILIARYBOOK = (App.BookProperty)0x10000;
	}
}
