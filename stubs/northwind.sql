-- The schema of the two tables the program uses, on PostgreSQL standing in for SQL Server.
create table if not exists products (product_id int, product_name varchar(40), unit_price numeric(10, 2), discontinued boolean);
create table if not exists copy_of_products (like products);
