/*
 * Geometry helpers for Lua-side snake paths. changePointListToLineList turns a Lua array of points
 * (x, y, speedX, speedY) into segment tables. getViewListByLineKind1 walks one such segment and
 * places evenly spaced points along it, returning the leftover distance so the next segment can
 * keep the same spacing. rectWithRect is a separate axis-aligned rectangle overlap test, and every
 * new table is created in the Lua state of the table passed in.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace LuaFramework {
    public class Snake {

        public static double twoPointLength(
            double x1, double y1, double x2, double y2
            ) {

            // Plain Euclidean distance, e.g. (0,0) to (3,4) gives 5.
            return System.Math.Sqrt( (x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) );
        }

        public static LuaTable changePointListToLineList(
            LuaTable table
            ) {

            LuaTable table_re = table.GetLuaState().newTable();

            int table_length = table.Length;

            LuaTable point_before = null;
            // Lua arrays are 1-based, and the first point only seeds point_before, so n points
            // give n-1 lines and fewer than two points give an empty table.
            for ( int i = 1; i <= table_length; i++ )
            {
                if ( point_before == null )
                {
                    point_before = (LuaTable)table[ i ];
                    continue;
                }

                LuaTable point = (LuaTable)table[ i ];

                // Adjacent lines share the same point table: point2 of one line is point1 of the
                // next.
                LuaTable line = point_before;

                point_before = point;

                double x1 = (double)line[ "x" ];
                double y1 = (double)line[ "y" ];
                double x2 = (double)point[ "x" ];
                double y2 = (double)point[ "y" ];

                double speedX1 = (double)line[ "speedX" ];
                double speedY1 = (double)line[ "speedY" ];
                double speedX2 = (double)point[ "speedX" ];
                double speedY2 = (double)point[ "speedY" ];

                // These fields are the ones getViewListByLineKind1 reads: length, xRange, yRange
                // and point1.
                LuaTable oneLine = table.GetLuaState().newTable();

                oneLine[ "kind" ] = 1;
                oneLine[ "length" ] = twoPointLength( x1, y1, x2, y2 );
                oneLine[ "xRange" ] = x2 - x1;
                oneLine[ "yRange" ] = y2 - y1;
                oneLine[ "point1" ] = line;
                oneLine[ "point2" ] = point;

                table_re[ table_re.Length + 1 ] = oneLine;

                    
            }

            return table_re;
        }

        //根据preLength和space获取长度为Length的table
        //table中的点均匀等距
        public static LuaTable getViewListByLineKind1(
            LuaTable line,
            double preLength,
            double space
            ) {

            LuaTable table_view = line.GetLuaState().newTable();
            LuaTable view_points = line.GetLuaState().newTable();

            table_view[ "points" ] = view_points;

            double lineLength = (double)line[ "length" ];

            // preLength is the distance already covered since the last placed point; with length
            // 10, preLength 3 and space 4, count is floor(13/4) = 3.
            int count = (int)Math.Floor( (lineLength + preLength) / space);

            // In that example last is 13 - 12 = 1, the gap after the final point, which can be
            // passed as the next segment's preLength.
            table_view[ "last" ] = lineLength + preLength - ( count * space );

            for (int i = 0; i < count; i++)
            {
                

                // Points fall at 1, 5 and 9 along the line in that example, so percent is 0.1, 0.5
                // and 0.9, interpolated from point1.
                double preLengthX = space * ( i + 1 ) - preLength;

                double percent = preLengthX / lineLength;

                LuaTable oneViewPoint = line.GetLuaState().newTable();

                view_points[ i + 1 ] = oneViewPoint;

                double xRange = (double)line[ "xRange" ];
                double yRange = (double)line[ "yRange" ];

                LuaTable point1 = (LuaTable)line[ "point1" ];

                double x1 = (double)point1[ "x" ];
                double y1 = (double)point1[ "y" ];

                oneViewPoint[ "x" ] = xRange * percent + x1;
                oneViewPoint[ "y" ] = yRange * percent + y1;
            }

            return table_view;
        }

        public static bool rectWithRect(
            double xMin, double yMin, double xMax, double yMax,
            double xMin1, double yMin1, double xMax1, double yMax1
            ) {

            // Works on doubled values: twice the centre distance is compared with the summed
            // widths, and Abs lets min and max come in either order. Touching edges count as
            // overlap, e.g. x ranges [0,2] and [2,4] give 4 <= 4.
            double cx1 = Math.Abs( xMin + xMax - xMin1 - xMax1 );
            double cx2 = Math.Abs( xMin - xMax ) + Math.Abs( xMin1 - xMax1 );

            double cy1 = Math.Abs( yMin + yMax - yMin1 - yMax1 );
            double cy2 = Math.Abs( yMin - yMax ) + Math.Abs( yMin1 - yMax1 );

            if ( cx1 <= cx2 && cy1 <= cy2 )
            {
                return true;
            }

            return false;
        }
    }
}
