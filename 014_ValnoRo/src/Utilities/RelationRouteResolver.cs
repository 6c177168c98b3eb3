/*
 * Turns a RelationRoute, a sequence of points that each link a From field to a To field in their
 * tables, into INNER JOIN text, nested IN subqueries, backslash display paths and filter-criteria
 * strings. It also picks routes from the database schema. The schema and the permission controller
 * are resolved from GardatraMain.Container on every call, so both must be registered before any
 * method runs. The string builders do not change the route and share no state.
 */
using System;
using System.Linq;
using System.Text;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;

namespace ValnoRo.Utilities
{
    public static class RelationRouteResolver
    {
        /// <summary>
        /// Emits one join line per point, each joining the point's target table on To field equal
        /// to From field. For example, From ORDERS.CUSTOMER_ID to CUSTOMER.ID gives INNER JOIN
        /// [CUSTOMER] ON [CUSTOMER].[ID] = [ORDERS].[CUSTOMER_ID]. An empty route gives an empty
        /// string.
        /// </summary>
        public static string ToInnerJoinSql(RelationRoute route)
        {
            StringBuilder innerJoinBuilder = new StringBuilder();
            foreach (RelationRoute.RelationPoint t in route)
            {
                innerJoinBuilder.AppendFormat("INNER JOIN [{0}] ON [{0}].[{1}] = [{2}].[{3}]\r\n",
                    t.To.Table.LogicalName,
                    t.To.LogicalName,
                    t.From.Table.LogicalName,
                    t.From.LogicalName);
            }
            return innerJoinBuilder.ToString();
        }

        /// <summary>
        /// Builds nested IN subqueries from the last point back to the first; the route needs at
        /// least one point, because the last point's To field starts the statement.
        /// </summary>
        public static string ToSqlStatement(RelationRoute route, bool includeWhere)
        {
            string statement = route[route.Count - 1].To.LogicalName + " IN";

            for (int i = route.Count - 1; i >= 0; i--)
            {
                // The permission filter of each point's source table restricts the outer SELECTs;
                // the innermost SELECT, built when i is 0, does not use it.
                var whereStatement = GardatraMain.Container.ResolveType<Permissions.Interfaces.IPermissionController>()
                    .GetPrimaryDatabasePermissionController().GetTableFilterWhereSql(route[i].From.Table.LogicalName, false);

                if (string.IsNullOrEmpty(whereStatement))
                {
                    // 1=1 keeps the WHERE ... AND syntax valid when no filter exists.
                    whereStatement = "1=1";
                }

                if (i == 0)
                {
                    statement += "(SELECT " + route[i].From.LogicalName + " FROM " + route[i].From.Table.LogicalName + (includeWhere ? " WHERE {$$}" : String.Empty);
                    // Appends one closing parenthesis per point, one for each SELECT opened.
                    // Example with two points, A.P to B.Q and B.X to C.Y: Y IN(SELECT X FROM B
                    // WHERE f AND Q IN (SELECT P FROM A WHERE {$$})).
                    for (int h = 0; h <= route.Count - 1; h++, statement += ")")
                        ;
                }
                else
                {
                    statement += "(SELECT " +
                        route[i].From.LogicalName + " FROM " + route[i].From.Table.LogicalName + " WHERE " + whereStatement + " AND " +
                        route[i - 1].To.LogicalName + " IN ";
                }
            }
            return statement;
        }
        
        
        /// <summary>
        /// Builds a backslash path from display names. Points going to an Id field add the source
        /// field and, in parentheses, the target table, with the source table written only before
        /// the first point. Points coming from an Id field add the source table, the target table
        /// and the target field, but drop the target table and the dot on the last point. Other
        /// points add nothing.
        /// </summary>
        public static string ToDisplayString(RelationRoute route)
        {
            string result = string.Empty;
            for (int i = 0; i <= route.Count - 1; i++)
            {
                if (route[i].To.Type == FieldType.Id)
                {
                    result = string.Format("{0}{1}\\{2} ({3})",
                        result,
                        (i == 0 ? route[i].From.Table.DisplayName : string.Empty),
                        route[i].From.DisplayName,
                        route[i].To.Table.DisplayName);
                }
                else if (route[i].From.Type == FieldType.Id)
                {
                    result = string.Format("{0}\\{1}\\{2}{3}{4}",
                        result,
                        route[i].From.Table.DisplayName,
                        (i == route.Count - 1 ? string.Empty : route[i].To.Table.DisplayName),
                        (i == route.Count - 1 ? string.Empty : "."),
                        route[i].To.DisplayName);
                }
            }
            return result;
        }


        /// <summary>
        /// The first point sets the innermost condition with the ? parameter placeholder, and each
        /// later point wraps it, so the string grows from the inside out. If the first point fits
        /// no case, the wrapping starts from an empty string.
        /// </summary>
        public static string GetCollectionFilterCriteria(RelationRoute route)
        {
            var result = string.Empty;
            // The AP_OM_OPPORTUNITY check must come before the general FK-to-Id case, which would
            // otherwise match it.
            if (route[0].From.Type == FieldType.FK && route[0].To.Type == FieldType.Id && route[0].From.Table.LogicalName == "AP_OM_OPPORTUNITY")
            {
                result = "[Opportunities][[OPPORTINITY_PK] = ?]";
            }
            else if (route[0].From.Type == FieldType.FK && route[0].To.Type == FieldType.Id)
            {
                result = string.Format("[{0}_{1}][[ID] = ?]", route[0].From.Table.LogicalName, route[0].From.LogicalName);
            }
            else if (route[0].To.Type == FieldType.FK && route[0].To.LogicalName == "ADDRESS_ID")
            {
                result = "Address = ?";
            }
            else if (route[0].To.Type == FieldType.FK)
            {
                result = string.Format("[{0}.ID] = ?", route[0].To.LogicalName);
            }
            else if (route[0].To.Type == FieldType.GFK)
            {
                result = string.Format("[{0}.OPPORTINITY_PK] = ?", route[0].To.LogicalName);
            }
            else if (route[0].To.Type == FieldType.ParentId)
            {
                result = "SUPERID = ?";
            }
            // Example: a first point from ORDERS.CUSTOMER (FK) to an Id gives
            // [ORDERS_CUSTOMER][[ID] = ?]. A second point from INVOICES.ORDER (FK) then wraps it
            // as [INVOICES_ORDER][[ORDERS_CUSTOMER][[ID] = ?]].
            for (int i = 1; i <= route.Count - 1; i++)
            {
                if (route[i].From.Type == FieldType.FK)
                {
                    result = string.Format("[{0}_{1}][{2}]", route[i].From.Table.LogicalName, route[i].From.LogicalName, result);
                }
                else if (route[i].From.Type == FieldType.ParentId)
                {
                    result = string.Format("[{0}][{1}]", route[i].From.Table.LogicalName, result);
                }
                else if (route[i].To.Type == FieldType.FK)
                {
                    result = string.Format("{0}.{1}", route[i].To.LogicalName, result);
                }
                else if (route[i].To.Type == FieldType.ParentId)
                {
                    result = string.Format("{0}.{1}", route[i].From.Table.LogicalName, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Collects a dot path in which FK source fields add their own name, ParentId sources add
        /// the target table name and other points add nothing. Example: FK CUSTOMER_ID and then
        /// ParentId into ADDRESSES gives .CUSTOMER_ID.ADDRESSES.ID, trimmed to
        /// CUSTOMER_ID.ADDRESSES.ID. An empty route gives ID.
        /// </summary>
        public static string GetFilterCriteria(RelationRoute route)
        {
            var result = string.Empty;
            for (int i = 0; i < route.Count; i++)
            {
                if (route[i].From.Type == FieldType.FK)
                {
                    result += "." + route[i].From.LogicalName;
                }
                else if (route[i].From.Type == FieldType.ParentId)
                {
                    result += "." + route[i].To.Table.LogicalName;
                }
            }

            result += ".ID";
            return result.Trim(new[] {'.'});
        }

        /// <summary>
        /// Ermittelt eventuelle Routen von dem <paramref name="sourceTableLogicalName"/> zur Address Tabelle.
        /// </summary>
        /// <param name="sourceTableLogicalName">Der LogicalName der Tabelle bei der die Route ermittelt werden soll.</param>
        /// <param name="routeToAddress">Out: Die Route zur Address Tabelle.</param>
        /// <returns>Bool Wenn true wurde eine Route zur Address Tabelle gefunden, ansonsten false.</returns>
        public static bool TryGetRouteToAddress(string sourceTableLogicalName, out string routeToAddress)
        {
            var isFound = false;

            routeToAddress = "";
            IDatabaseSchema schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            TableInfo table = schema.GetTableByName(sourceTableLogicalName);

            // isFirst turns true after the first segment is written, so each later segment is
            // preceded by a dot.
            bool isFirst = false;
            if (table != null)
            {
                // Tables whose names start with FREE, in any case, use the first one-to-one route
                // to the address table, and only if that route is Active; otherwise the result
                // stays false. SUPERID steps add the target table name, and other steps add the
                // source field name.
                if (sourceTableLogicalName.StartsWith("FREE", StringComparison.InvariantCultureIgnoreCase))
                {
                    var routes = schema.GetRelationRoutes(table, TableInfo.Addresses, RelationRouteType.OneToOne).ToList();
                    if (routes.Any())
                    {
                        RelationRoute selectedRoute = routes.First();

                        if (selectedRoute.Active)
                        {
                            foreach (var point in selectedRoute)
                            {
                                if (isFirst)
                                {
                                    routeToAddress += ".";
                                }
                                isFirst = true;
                                routeToAddress += (point.From.LogicalName == "SUPERID" ? point.To.Table.LogicalName : point.From.LogicalName);
                            }

                            isFound = true;
                        }
                    }
                }
                else if (table.GetTableType == TableType.Opportunity)
                {
                    // Opportunity tables use the first parent field that points into an address
                    // table; the result is true even when none is found, which leaves an empty
                    // path.
                    var parents = schema.GetParentFields(table).ToList();
                    if (parents.Any())
                    {
                        FieldInfo finalField = parents.Find(field => field.ParentField != null && field.ParentField.Table.GetTableType == TableType.Address);
                        if (finalField != null)
                        {
                            var finalAddr = finalField;
                            routeToAddress += finalAddr.LogicalName;
                        }

                    }
                    isFound = true;
                }
                else
                {
                    // Other tables walk the SuperId parent chain upward and join the parent table
                    // names with dots; a table without parents still returns true with an empty
                    // path.
                    TableInfo parent = table;
                    while (parent != null)
                    {
                        parent = schema.GetSuperIdParentTable(parent);
                        if (parent != null)
                        {
                            if (isFirst)
                            {
                                routeToAddress += ".";
                            }
                            isFirst = true;
                            routeToAddress += parent.LogicalName;
                        }
                    }

                    isFound = true;
                }
            }

            // The result is false only when the table is unknown or a FREE table has no active
            // one-to-one route.
            return isFound;
        }

        /// <summary>
        /// Ermittelt die Default-Route von der aktuellen Tabelle <paramref name="fromTableLogicalName"/> zur angegebenen <paramref name="toTableLogicalName"/>.
        /// </summary>
        /// <param name="toTableLogicalName">Die Tabelle wohin die Default-Route führen soll.</param>
        /// <param name="fromTableLogicalName">Die Tabelle ausgehend von welcher die Default-Route ermittelt werden soll.</param>
        public static RelationRoute GetDefaultRoute(string toTableLogicalName, string fromTableLogicalName)
        {
            IDatabaseSchema schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            TableInfo fromTable = schema.GetTableByName(fromTableLogicalName);
            return GetDefaultRoute(schema.GetTableByName(toTableLogicalName), fromTable);
        }

        /// <summary>
        /// Preference order: for a Free target table, the first route or null. Otherwise the first
        /// route made only of Id-to-ParentId steps, then one made only of ParentId-to-Id steps,
        /// then the first route of any kind, else null with a warning.
        /// </summary>
        public static RelationRoute GetDefaultRoute(TableInfo toTable, TableInfo fromTable)
        {
            var routes = GardatraMain.Container.ResolveType<IDatabaseSchema>()
                .GetRelationRoutes(fromTable, toTable, RelationRouteType.All)
                .ToList();

            // immer wenn die Zieltabelle eine Listentabelle ist, soll die erste gefundene Route zurückgegeben werden
            if (toTable.GetTableType == TableType.Free)
            {
                if (routes.Count <= 0)
                {
                    return null;
                }
                return routes[0];
            }

            #region 1-1 Beziehungen zuerst

            // von oben nach unten zuerst verucjen
            var routeTopToBottom = routes.Where(r => r.All(w => w.From.Type == FieldType.Id && w.To.Type == FieldType.ParentId)).FirstOrDefault();

            // All returns true for a route with no points, so such a route would count as a
            // top-down match here.
            if (routeTopToBottom != null)
            {
                GardatraMain.Logger.Debug("SuperID Route von oben nach unten gefunden.");
                return routeTopToBottom;
            }
            // anschließend können 1-1 Beziehungen von unten nach oben verwendet werden
            var routeBottomToTop = routes.Where(r => r.All(w => w.To.Type == FieldType.Id && w.From.Type == FieldType.ParentId)).FirstOrDefault();
            if (routeBottomToTop != null)
            {
                GardatraMain.Logger.Debug("SuperID Route von unten nach oben gefunden.");
                return routeBottomToTop;
            }

            #endregion

            if (routes.Count > 0)
            {
                return routes[0];
            }

            GardatraMain.Logger.Warn("Konnte keine Defaultroute ermitteln");
            return null;
        }

    }

}
