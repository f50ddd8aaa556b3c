// Stand-in for the namespace WebSupergoo.ABCpdf10.Atoms of the commercial ABCpdf 10 library, which
// Solneto.Batch.AbcPdfHelper imports but does not use; this type only gives the namespace.
namespace WebSupergoo.ABCpdf10.Atoms
{
    internal abstract class Atom
    {
    }
}
