/// <summary>
/// The start work, which Start runs once and the panels run again after they switch their objects
/// on. EXPORT_UI logs the quads' layout; with IMPORT_UI the quads keep the layout the scene gave
/// them, so there is nothing more to apply.
/// </summary>
public partial class InterfaceBuilder {
    public void ForceStart() {
        this.isExecutedStart = true;
        if (this.action == InterfaceBuilder.ACTION.EXPORT_UI) {
            this.ExportGUIQuadObj();
        }
    }
}
