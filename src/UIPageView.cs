using UnityEngine;

/// <summary>
/// Pages through the children of its child "Grid" (a UIGrid), one child a page: page n slides the
/// grid pageWidth * (n - 1) to the left. Pages count from 1, and an empty grid still has one page.
/// </summary>
public class UIPageView : MonoBehaviour
{
    public delegate void PageMoveBegin();

    public float pageWidth;

    public int currentPage = 1;

    public PageMoveBegin onPageMoveBegin;

    private float targetX;
    private bool moving;

    private Transform grid
    {
        get { return transform.Find("Grid"); }
    }

    public int totalPages
    {
        get { return grid.childCount > 0 ? grid.childCount : 1; }
    }

    /// <summary>
    /// Clamps the page to 1..totalPages and tells onPageMoveBegin before the grid moves.
    /// </summary>
    public void GotoPage(int page, bool animate)
    {
        if (page > totalPages)
        {
            page = totalPages;
        }
        if (page < 1)
        {
            page = 1;
        }
        currentPage = page;
        if (onPageMoveBegin != null)
        {
            onPageMoveBegin();
        }

        targetX = -pageWidth * (page - 1);
        moving = animate;
        if (!animate)
        {
            MoveGrid(targetX);
        }
    }

    void Update()
    {
        if (!moving)
        {
            return;
        }
        float x = grid.localPosition.x;
        // Each frame closes deltaTime * 10 of the remaining distance; the grid snaps to the page
        // once within a unit of it.
        float t = Time.deltaTime * 10f;
        if (t >= 1f || (targetX - x < 1f && x - targetX < 1f))
        {
            moving = false;
            MoveGrid(targetX);
        }
        else
        {
            MoveGrid(x + (targetX - x) * t);
        }
    }

    private void MoveGrid(float x)
    {
        Vector3 p = grid.localPosition;
        grid.localPosition = new Vector3(x, p.y, p.z);
    }
}
