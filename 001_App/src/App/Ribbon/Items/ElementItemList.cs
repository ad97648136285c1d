/*
 * Gives a ListBase collection of ElementItem values its own named type, adding no members.
 */
namespace App.Ribbon.Items
{
	public class ElementItemList : ListBase<ElementItem>
	{
	}
}
