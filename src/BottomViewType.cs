// 0..4 index BottomViewsManager.bottomViewControllers; names are prefab names.
public enum BottomViewType { ViewMenu, ViewMap, ViewMapFarm, ViewSolitaireMatch, ViewFinish, InValid }
