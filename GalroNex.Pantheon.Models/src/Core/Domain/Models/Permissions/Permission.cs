/*
 * Names a single permission, which profile contexts hold as a collection.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Permissions
{
  public class Permission
  {
    public string Name { get; set; }
  }
}
