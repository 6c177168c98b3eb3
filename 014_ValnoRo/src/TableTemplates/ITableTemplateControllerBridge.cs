using DevExpress.Xpo;

namespace ValnoRo.TableTemplates
{
}
