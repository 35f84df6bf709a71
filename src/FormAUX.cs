using lmCore;
using renbeRen.solvaTor;

namespace renbeRen
{
    /// <summary>
    /// An AUX output page: laid out and edited like the other output pages; the shared graph
    /// shows it as an AUX module.
    /// </summary>
    public class FormAUX : FormOutput
    {
        protected FormAUX(lmEQPanel panel, lmAUXModule module)
            : base(panel, module)
        {
        }

        protected override void BindingModule(lmEQPanel panel)
        {
            panel.BindingAUXModule((lmAUXModule)this.outputModule);
        }
    }

    /// <summary>
    /// Sub output page (modules.aux1).
    /// </summary>
    public class FormAUX1 : FormAUX
    {
        public FormAUX1(lmEQPanel panel)
            : base(panel, lmModules.GetInstance().aux1)
        {
        }
    }

    /// <summary>
    /// Center output page (modules.aux2).
    /// </summary>
    public class FormAUX2 : FormAUX
    {
        public FormAUX2(lmEQPanel panel)
            : base(panel, lmModules.GetInstance().aux2)
        {
        }
    }
}
