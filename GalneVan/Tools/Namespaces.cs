// Control namespaces the dialogs name in their using lines but take no type from.
namespace GalneVan.Tools.SysTextBox { }
namespace GalneVan.Tools.SysControl { }
namespace GalneVan.Tools.SysDateTimePicker { }
namespace GalneVan.Tools.SysIcon { }
namespace GalneVan.Tools.SysMaskEditbox { }
namespace GalneVan.Tools.SysMonthCalendar { }
namespace GalneVan.Tools.SysNumericUpDown { }
namespace GalneVan.Tools.SysListView { }
namespace GalneVan.Tools.SysRadioButton { }
namespace GalneVan.Tools.SysTable { }
namespace GalneVan.Tools.SysToolBar { }
namespace GalneVan.Tools.SysTreeAndListDemo { }
namespace GalneVan.Tools.SysTreeView { }
namespace GalneVan.Tools.SysWebBrowser { }
namespace GalneVan.Tools.SysWizard { }
