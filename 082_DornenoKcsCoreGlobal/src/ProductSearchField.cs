/*
 * Holds the upper-cased property path of the product DTO's name.
 */
namespace Dorneno.Kcs.Core.Global;

public class ProductSearchField
{
	//Product entity name
	public const string NAME = "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME";
}
