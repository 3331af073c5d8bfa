/*
 * Declares an empty class whose only member is a public parameterless constructor.
 */
namespace WaveLink;



public class EWLWSoundCheck_API {
  public EWLWSoundCheck_API() {
  }
}
