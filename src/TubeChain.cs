/*
 * Holds an ordered run of grid coordinates through connected tubes, marked as either a closed loop
 * or an open chain.
 */
using System.Collections.Generic;


public struct Coord2D {
    public int x, y;

    public Coord2D(int a, int b)
    {
        x = a;
        y = b;
    }
};

public class TubeChain {
    public List<Coord2D> nodeList;
    public bool isClosed;

    public TubeChain(List<Coord2D> nodeList0, bool isLoop)
    {
        // Only the list reference is stored, so later changes to the caller's list show up here.
        nodeList = nodeList0;
        isClosed = isLoop;
    }

    /// <summary>
    /// The chain contains the middle tube between
    /// the back nodes (in reverse order) and the forward nodes.
    /// </summary>
    public TubeChain(int midX, int midY, List<Coord2D> forwNodeList, List<Coord2D> backNodeList)
    {
        nodeList = new List<Coord2D>(forwNodeList.Count + backNodeList.Count + 1);
        int nodeCount = backNodeList.Count;
        // Back nodes are added last-to-first, so back [B1,B2], middle M and forward [F1] give
        // [B2,B1,M,F1], an open chain from one end to the other.
        for (int i = nodeCount - 1; i >= 0; i--) {
            nodeList.Add(backNodeList[i]);
        }
        nodeList.Add(new Coord2D(midX, midY));
        nodeCount = forwNodeList.Count;
        for (int i = 0; i < nodeCount; i++) {
            nodeList.Add(forwNodeList[i]);
        }
        isClosed = false;
    }
}
