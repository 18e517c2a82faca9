/*
 * Surface conditions whose values are 0, 2, 4 and 7, not contiguous.
 */
namespace Acars.Models.Client;

public enum SurfaceCondition {

  Dry = 0,

  Wet = 2,

  Snow = 4,

  Icy = 7
}
